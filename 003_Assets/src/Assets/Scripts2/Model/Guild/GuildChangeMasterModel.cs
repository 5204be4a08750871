/*
 * Handles a change of guild master. setData updates the guild manager with the returned guild info
 * and result right after decoding. Update afterwards reports the result to the guild panel if it
 * is open, so the manager already holds the new data when the panel reacts.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildChangeMasterModel : Model
{
	public GuildChangeMasterModel () { }
	
	private m_guild_change_master_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
		{
			UIMyGuild board = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) as UIMyGuild;
			if(board != null)
				board.setChangeMaster(message.result);
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_change_master_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22022, message);
        MyGuildManage.Instance.UpdateGuild(message.guild_info, message.result);
    }
	
}
}
