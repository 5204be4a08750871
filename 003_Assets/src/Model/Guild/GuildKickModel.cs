/*
 * Reports the result of kicking a member. setData decodes and stores the reply, and Update
 * forwards the kicked player id and result to the guild panel.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildKickModel : Model
{
	public GuildKickModel () { }
	
	private m_guild_kick_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null &&
		   MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine)!=null)
        {
			// The check above finds the panel by name, but this line takes the top UI. If any
			// other UI is on top, the cast yields null and the reply goes unused.
			UIMyGuild myGuildPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIMyGuild;
			if(myGuildPanel != null)
				myGuildPanel.setKickPlayer(message.player_id,message.result);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_kick_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22008, message);
	}
	
}
}
