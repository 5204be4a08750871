/*
 * Forwards a reply about a member's guild message. setData decodes and stores it. Update passes
 * the member info and result to the guild panel when that panel is found in the current layer;
 * otherwise the reply goes unused.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildChangePlayerMessageModel : Model
{
	public GuildChangePlayerMessageModel () { }
	
	private m_guild_change_player_msg_toc message;
	public override bool Update ()
	{
		//公会成员修改公告
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIMyGuild board = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) as UIMyGuild;
			if(board != null)
				board.setChangeMsg(message.member_info,message.result);
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_change_player_msg_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22021, message);
	}
	
}
}
