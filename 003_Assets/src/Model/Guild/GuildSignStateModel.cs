/*
 * Delivers the guild sign-in state; setData only decodes and logs it. When the guild manager's
 * IsSign flag is set, Update uses the state only to raise IsSignPoint when the state is 0, and
 * then clears IsSign. Otherwise it passes the state to the guild sign panel if that panel exists
 * in the current layer.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildSignStateModel : Model
{
	public GuildSignStateModel () { }
	
    private m_guild_sign_state_toc message;

	public override bool Update()
	{
        if (MyGuildManage.Instance.IsSign)
        {
            if (message.sign_state == 0)
            {
                MyGuildManage.Instance.IsSignPoint = true;
            }
            MyGuildManage.Instance.IsSign = false;
        }
        else
		if(MyUIManager.Instance.UI_Control!=null && 
			MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildSign)!=null)
        {
            UIGuildSign guildSignPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildSign) as UIGuildSign;
			guildSignPanel.setSignState(message.sign_state);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
        message = new m_guild_sign_state_toc();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22023, message);

	}
	
}
}
