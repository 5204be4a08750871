/*
 * Delivers the reply to changing the guild's auto-deal setting. setData decodes and stores it.
 * Update passes the guild info and result to the guild management panel if it is on top; otherwise
 * the reply goes unused.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildChangeAutoDealModel : Model
{
	public GuildChangeAutoDealModel () { }
	
	private m_guild_change_auto_deal_toc message;
	public override bool Update ()
	{
		//玩家公会设置面板
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIGuildManage guildManagePanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildManage ;
			if(guildManagePanel!=null)
				guildManagePanel.setChangeAutoDeal(message.guild_info,message.result);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_change_auto_deal_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22018, message);
	}
	
}
}
