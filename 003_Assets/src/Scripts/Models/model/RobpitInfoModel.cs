/*
 * Decodes a robpit info reply. Update hands the whole message to the robpit list panel's
 * checkInfoItem, if that panel is found by name in the current layer.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
	public class RobpitInfoModel : Model
	{
		private m_robpit_info_toc message;
		public RobpitInfoModel()
		{
		}
		public override void setData(MemoryStream stream)
		{
			this.message = new m_robpit_info_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
		}
		public override bool Update()
		{
			UIRobpitList uIRobpitList = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RobpitList) as UIRobpitList;
			if(uIRobpitList!=null)
				uIRobpitList.checkInfoItem(this.message);
			return false;
		}
	}
}
