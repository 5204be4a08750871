/*
 * Reports the result of leaving a guild. setData decodes and stores the reply. Update passes its
 * result to the guild panel when that panel is on top of the current layer.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildLeaveModel : Model
{
	public GuildLeaveModel () { }
	
	private m_guild_leave_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIMyGuild myGuildPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIMyGuild;
			if(myGuildPanel!=null)
				myGuildPanel.setLeaveGuild(message.result);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_leave_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22012, message);
	}
	
}
}
