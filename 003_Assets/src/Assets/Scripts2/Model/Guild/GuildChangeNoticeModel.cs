/*
 * Applies a guild notice change entirely in setData by passing the returned guild info and result
 * to the guild manager. Update has no work and returns false.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildChangeNoticeModel : Model
{
	public GuildChangeNoticeModel () { }
	
	private m_guild_change_notice_toc message;
	public override bool Update ()
	{
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_change_notice_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
        myDebug.ProtoLog(22013, message);
        MyGuildManage.Instance.UpdateGuild(message.guild_info, message.result);
	}
	
}
}
