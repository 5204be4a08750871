/*
 * Decodes the player's own pit reply. Update passes only its pit_state_list to the robpit panel,
 * which is looked up by name in the current layer and skipped if absent.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
	public class RobpitMyPitModel : Model
	{
		private m_robpit_my_pit_toc mypit;
		public RobpitMyPitModel()
		{
		}
		public override void setData(MemoryStream stream)
		{
			this.mypit = new m_robpit_my_pit_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.mypit, this.mypit.GetType());
		}
		public override bool Update()
		{
			UIRobpit uIRobpit = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_Robpit) as UIRobpit;
			if(uIRobpit!=null)
				uIRobpit.changetext(this.mypit.pit_state_list);
			return false;
		}
	}
}
