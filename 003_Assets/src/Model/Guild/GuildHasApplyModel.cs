/*
 * Marks that the guild has pending applications. As soon as setData decodes the notice, it sets
 * the guild point flag and enqueues a guild track point. Update does nothing.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildHasApplyModel : Model
{
	public GuildHasApplyModel () { }
	
	private m_guild_has_apply_toc message;
	public override bool Update ()
	{
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_has_apply_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22004, message);
        MyGuildManage.Instance.IsPoint = true;
		MyTrackPointManager.Instance.EnqueueType ( TrackPointType.Guild);
	}
	
}
}
