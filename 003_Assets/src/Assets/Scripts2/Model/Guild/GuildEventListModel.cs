/*
 * Delivers the guild event list. setData decodes and stores it. Update passes the events and
 * result to the guild management panel only if that panel is on top of the current layer.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildEventListModel : Model
{
	public GuildEventListModel () { }
	
	private m_guild_event_list_toc message;
	public override bool Update ()
	{
		//公会事件列表
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIGuildManage board = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildManage ;
			if(board!=null)
				board.setEventList(message.event_list,message.result);
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_event_list_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22017, message);
	}
	
}
}
