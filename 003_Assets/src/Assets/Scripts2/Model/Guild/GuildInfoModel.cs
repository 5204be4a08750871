/*
 * Loads or refreshes the player's guild data. setData initializes the guild manager when no guild
 * name is known yet; otherwise it updates the manager and flags this instance. Update redraws the
 * open guild panel only for such a flagged update.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildInfoModel : Model
{
	public GuildInfoModel () { }
	
	private m_guild_info_toc message;
	/// <summary>
	/// Stays false for a first load, so the initial guild info never triggers a panel redraw.
	/// </summary>
	private bool _isUpdate;
	public override bool Update ()
	{
        if (MyUIManager.Instance.UI_Control != null
            && MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) != null
            && _isUpdate)
        {
            UIMyGuild myGuildPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildMine) as UIMyGuild;
            myGuildPanel.UpdateInfo();
        }
		return false;
	}
	
	public override void setData (MemoryStream stream)
    {
		message = new m_guild_info_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22001, message);
        if (MyGuildManage.Instance.MyGuildInfo.guild_name == null)
        {
            MyGuildManage.Instance.InitGuild(message.guild_info);
            
        }
        else
        {
            MyGuildManage.Instance.getGuildInfo(message.guild_info);
            
			_isUpdate = true;
        }
	}
	
}
}
