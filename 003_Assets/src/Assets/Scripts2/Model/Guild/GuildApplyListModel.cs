/*
 * Delivers the guild application list. setData decodes and stores it. On the first load (IsInit
 * set), Update sets the guild point flag when the result is 1 and the list is non-empty, then
 * clears IsInit. On later replies, it hands the list and result to the guild management panel if
 * that panel is on top.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GuildApplyListModel : Model
{
	public GuildApplyListModel () { }
	
	private m_guild_apply_list_toc message;
	public override bool Update ()
	{
        if (MyGuildManage.Instance.IsInit)
        {
            if (message.result == 1 && message.apply_list.Count > 0)
            {
                MyGuildManage.Instance.IsPoint = true;
            }
            MyGuildManage.Instance.IsInit = false;
        }
		else if (MyUIManager.Instance.UI_Control != null &&
           MyUIManager.Instance.UI_Control.CurrentLayer != null)
        {
            UIGuildManage manage = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildManage;
            if (manage != null)
                manage.setApplyList(message.apply_list, message.result);

        }
		return false;
	}
	
	public override void setData (MemoryStream stream)
	{
		message = new m_guild_apply_list_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (22005, message);
	}
	
}
}
