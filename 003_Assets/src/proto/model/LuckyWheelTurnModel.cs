/*
 * Handles the reply to a wheel spin. On result 1 it gives UIThanksgiving the landing position and
 * then the new state, and applies a player change when exactly one is sent. Other results show the
 * server notice.
 */
using System.IO;
using proto;
using UnityEngine;

namespace model
{
	public class LuckyWheelTurnModel : Model
	{
		m_lucky_wheel_turn_toc message;

		public LuckyWheelTurnModel ()
		{
		}

		public override bool Update ()
		{
			return false;
		}
		
		public override void setData (MemoryStream stream)
		{
			message = new m_lucky_wheel_turn_toc ();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
			myDebug.ProtoLog(18009, message, 2);
			if (message.result == 1) {
				UIThanksgiving a = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName (UIConfig.ui_Thanksgiving) as UIThanksgiving;
				a.SetAwardResult (message.pos);
				a.SetInfo(message.state);
				// Only a single change entry becomes a GetPlayerInfoModel; none or several are
				// skipped.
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
