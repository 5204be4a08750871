/*
 * Delivers the guild member list. setData decodes and stores it. Update hands the members and
 * result to the guild panel, which it looks up by name in the current layer rather than taking
 * from the top.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildMemberListModel : Model
{
	public GuildMemberListModel () { }
	
	private m_guild_member_list_toc message;
	public override bool Update ()
	{
		//公会成员名单

		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null &&
		   MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine)!=null)
        {
			UIMyGuild board = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) as UIMyGuild;
			board.setMemberList(message.member_list,message.result);
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_member_list_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22016, message);
	}
	
}
}
