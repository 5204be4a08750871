/*
 * Delivers guild search results. setData decodes and stores them. Update passes the found guilds
 * and the search string to the guild screen when that screen is on top of the current layer.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildSearchModel : Model
{
	public GuildSearchModel () { }
	
	private m_guild_search_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIGuild main = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuild;
			if(main != null)
				main.setSearchList(message.guild_list,message.search_str);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_search_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22015, message);
	}
	
}
}
