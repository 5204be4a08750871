/*
 * Decodes a give-up reply. Update passes its result code to the robpit list panel, found by name
 * in the current layer, and does nothing when that panel is not open.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
	public class RobpitGiveupModel : Model
	{
		private m_robpit_giveup_toc message;
		public RobpitGiveupModel()
		{
		}
		public override void setData(MemoryStream stream)
		{
			this.message = new m_robpit_giveup_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
		}
		public override bool Update()
		{
			UIRobpitList uIRobpitList = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RobpitList) as UIRobpitList;
			if(uIRobpitList!=null)
				uIRobpitList.SetGiveUP(this.message.result);
			return false;
		}
	}
}
