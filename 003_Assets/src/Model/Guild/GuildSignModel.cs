/*
 * Handles the reply to signing in to the guild. setData queues a refreshed player model when the
 * result is 1 and the reply carries exactly one player change. Update passes the player change
 * list and result to the guild sign panel if that panel is on top.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;

namespace model
{
public class GuildSignModel : Model
{
	public GuildSignModel () { }
	
	private m_guild_sign_toc message;
	public override bool Update ()
    {
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
            UIGuildSign sign = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildSign;
			if(sign!=null)
				sign.setSign(message.player_change,message.result);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_sign_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
        myDebug.ProtoLog(22020, message);
        if (message.result == 1 && message.player_change.Count == 1)
        {
            GetPlayerInfoModel playerModel = new GetPlayerInfoModel();
            playerModel.setData(message.player_change[0]);
            MyModelManager.Instance.AddModel(playerModel);
        }
	}
}
}
