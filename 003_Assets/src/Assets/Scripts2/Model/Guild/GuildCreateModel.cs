/*
 * Handles the reply to creating a guild. setData updates the guild manager whatever the result. On
 * a result of 1 with exactly one player change, it then queues a refreshed player model and clears
 * IsCreate; otherwise it shows a server notice. Update hands the guild info to the create-guild
 * panel if the result was 1 and that panel is on top.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildCreateModel : Model
{
	public GuildCreateModel () { }
	
	private m_guild_create_toc message;
	public override bool Update ()
	{
		if(message.result==1 && MyUIManager.Instance.UI_Control!=null &&
           MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UICreateGuild create = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UICreateGuild;
			if(create!=null)
				create.setGuild (message.guild_info, message.result);
		}
		
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_create_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22002, message);
	    MyGuildManage.Instance.UpdateGuild(message.guild_info, message.result);
        // A result of 1 that carries zero or several player changes also falls to the notice
        // branch.
        if (message.result == 1 && message.player_change.Count==1)
        {
			DC_MONEY_TYPE.DCStatLost("创建公会", message.player_change[0]);

			GetPlayerInfoModel playerModel = new GetPlayerInfoModel();
            playerModel.setData(message.player_change[0]);
            MyModelManager.Instance.AddModel(playerModel);
            MyGuildManage.Instance.IsCreate = false;
        }
        else
        {
            MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice(message.result));
        }

	}
	
}
}
