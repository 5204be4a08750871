/*
 * Decodes an occupy reply. Update gives the whole message to the robpit list panel's UpdateList
 * when that panel exists in the current layer; nothing else changes.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
	public class RobpitOccupyModel : Model
	{
		private m_robpit_occupy_toc message;
		public RobpitOccupyModel()
		{
		}
		public override void setData(MemoryStream stream)
		{
			this.message = new m_robpit_occupy_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
		}
		public override bool Update()
		{
			UIRobpitList uIRobpitList = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RobpitList) as UIRobpitList;
			if (uIRobpitList != null)
			{
				uIRobpitList.UpdateList(this.message);
			}
			return false;
		}
	}
}
