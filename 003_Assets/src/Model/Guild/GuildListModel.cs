/*
 * Delivers the list of guilds. setData decodes and stores it. Update passes just the guild list to
 * the guild screen if that screen is on top of the current layer.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildListModel : Model
{
	public GuildListModel () { }
	
	private m_guild_list_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIGuild main = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuild;
			if(main!=null)
				main.setGuildList(message.guild_list);
		
		}
		
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_list_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22014, message);
	}
	
}
}
