/*
 * Reacts to the player being kicked from the guild. setData only decodes and logs the notice.
 * Update forwards the kick to the guild panel when it is found in the current layer, and otherwise
 * to the guild manager.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildBeKickModel : Model
{
	public GuildBeKickModel () { }
	
	private m_guild_be_kick_toc message;
	public override bool Update ()
	{
        if (MyUIManager.Instance.UI_Control != null &&
           MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) != null)
        {
            UIMyGuild myGuildPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) as UIMyGuild;
            myGuildPanel.setBeKick();
        }
        else 

        {
            MyGuildManage.Instance.setBeKick();
        }

		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_be_kick_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22009, message);
	}
	
}
}
