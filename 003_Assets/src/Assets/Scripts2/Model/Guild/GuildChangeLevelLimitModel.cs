/*
 * Passes the reply to a guild level-limit change to the guild management panel. setData decodes
 * and logs it. Update calls setChangeLevelLimit with the returned guild info and result only when
 * that panel is found in the current layer; otherwise the reply goes unused.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildChangeLevelLimitModel : Model
{
	public GuildChangeLevelLimitModel () { }
	
	private m_guild_change_level_limit_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildManage)!=null)
        {
			UIGuildManage manage = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildManage) as UIGuildManage ;
			manage.setChangeLevelLimit(message.guild_info,message.result);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_change_level_limit_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22019, message);
	}
	
}
}
