/*
 * Applies a guild icon change inside setData by handing the returned guild info and result to the
 * guild manager. Update does nothing further and returns false.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildChangeIconModel : Model
{
	public GuildChangeIconModel () { }
	
	private m_guild_change_icon_toc message;
	public override bool Update ()
	{
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_change_icon_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
        myDebug.ProtoLog(22024, message);
        MyGuildManage.Instance.UpdateGuild(message.guild_info, message.result);
    }
	
}
}
