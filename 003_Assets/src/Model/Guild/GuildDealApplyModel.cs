/*
 * Reports the outcome of handling a guild application. setData decodes and stores the reply.
 * Update passes only its result to the guild management panel when that panel is on top of the
 * current layer.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildDealApplyModel : Model
{
	public GuildDealApplyModel () { }
	
	private m_guild_deal_apply_toc message;
	public override bool Update ()
	{
		if(MyUIManager.Instance.UI_Control!=null && 
		   MyUIManager.Instance.UI_Control.CurrentLayer!=null)
        {
			UIGuildManage manage = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildManage;
			if(manage != null)
				manage.setDealApply(message.result);
			
		}
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_deal_apply_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22006, message);
	}
	
}
}
