/*
 * Handles the server reply to claiming a lucky wheel award. On result 1 it tells the open
 * UIThanksgiving screen and queues a player info update when exactly one change is sent. Any other
 * result shows the server notice for that code.
 */
using System.IO;
using proto;
using UnityEngine;

namespace model
{
	public class LuckyWheelGetAwardModel : Model
	{
		m_lucky_wheel_get_award_toc message;

		public LuckyWheelGetAwardModel ()
		{
		}

		public override bool Update ()
		{
			return false;
		}
		
		public override void setData (MemoryStream stream)
		{
			message = new m_lucky_wheel_get_award_toc ();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
			myDebug.ProtoLog(18010, message, 2);
			if (message.result == 1) {
				UIThanksgiving a = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName (UIConfig.ui_Thanksgiving) as UIThanksgiving;
				a.GetStarAward ();
				// Only a single change entry is applied; none or several are skipped.
				if(message.player_change.Count == 1){
					GetPlayerInfoModel model = new GetPlayerInfoModel();
					model.setData(message.player_change[0]);
					mySingleton<MyModelManager>.Instance.AddModel(model,false);
				}
			} else {
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show (mySingleton<MyLanguageManager>.Instance.GetServerNotice (message.result));
			}
		}
	}
}
