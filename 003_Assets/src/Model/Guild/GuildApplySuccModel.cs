/*
 * Relays an accepted guild application. setData decodes the notice, and Update gives its guild id
 * and name to the guild manager, whatever UI is open.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildApplySuccModel : Model
{
	public GuildApplySuccModel () { }
	
	private m_guild_apply_succ_toc message;
	public override bool Update ()
    {
		MyGuildManage.Instance.setApplySucc (message.guild_id, message.guild_name);
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_apply_succ_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22007, message);
	}
	
}
}
