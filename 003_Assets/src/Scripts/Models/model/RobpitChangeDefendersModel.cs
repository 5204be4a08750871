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
			m_robpit_change_defenders_tos m_robpit_change_defenders_tos = new m_robpit_change_defenders_tos();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, m_robpit_change_defenders_tos, m_robpit_change_defenders_tos.GetType());
		}
		public override bool Update()
		{
			return false;
		}
	}
}
