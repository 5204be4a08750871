/*
 * Handles the reply to disbanding the player's own guild inside setData, passing the guild info
 * and result to the guild manager's setLeaveGuild. Update returns false.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildDisbandModel : Model
{
	public GuildDisbandModel () { }
	
	private m_guild_disband_toc message;
	public override bool Update ()
	{
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_disband_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22010, message);
        MyGuildManage.Instance.setLeaveGuild(message.guild_info, message.result);
	}
	
}
}
