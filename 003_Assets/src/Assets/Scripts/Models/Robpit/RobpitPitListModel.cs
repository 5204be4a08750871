/*
 * Decodes a pit list message into a field and logs it; Update then hands that stored list to the
 * robpit list panel, looked up by name in the current UI layer, so Update must run after setData.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
	public class RobpitPitListModel : Model
	{
		private m_robpit_pit_list_toc pitlist;
		public RobpitPitListModel()
		{
		}
		public override void setData(MemoryStream stream)
		{
			this.pitlist = new m_robpit_pit_list_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.pitlist, this.pitlist.GetType());
			myDebug.ProtoLog(23001, this.pitlist,2);
		}
		public override bool Update()
		{
			UIRobpitList uIRobpitList = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RobpitList) as UIRobpitList;
			uIRobpitList.SetList(this.pitlist);
			return false;
		}
	}
}
