/*
 * Reacts to the guild being disbanded. As soon as setData decodes the notice, it clears the local
 * guild through setLeaveGuild with null info and result 1. Update then reports the disbanding to
 * the guild panel if it exists in the current layer, and otherwise to the guild manager.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildBeDisbandModel : Model
{
	public GuildBeDisbandModel () { }
	
	private m_guild_be_disband_toc message;
	public override bool Update ()
	{
        if (MyUIManager.Instance.UI_Control != null &&
            MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) != null)
        {
            UIMyGuild myGuildPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) as UIMyGuild;
            myGuildPanel.setBeDisband();
        }
        else

        {
            MyGuildManage.Instance.setBeDisband();
        }
        return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_be_disband_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22011, message);
		MyGuildManage.Instance.setLeaveGuild(null,1);
	}
	
}
}
