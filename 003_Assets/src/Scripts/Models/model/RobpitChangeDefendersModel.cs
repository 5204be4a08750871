/*
 * Reads a change-defenders reply from the stream in setData; Update takes no action and returns
 * false.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
	public class RobpitChangeDefendersModel : Model
	{
		public RobpitChangeDefendersModel()
		{
		}
		public override void setData(MemoryStream stream)
		{
			m_robpit_change_defenders_toc message = new m_robpit_change_defenders_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
		}
		public override bool Update()
		{
			return false;
		}
	}
}
