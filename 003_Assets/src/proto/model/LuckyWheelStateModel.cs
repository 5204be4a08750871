/*
 * Reads the lucky wheel state reply, logs it and passes its state to the UIThanksgiving screen on
 * the current layer, whatever the content.
 */
using System.IO;
using proto;

namespace model
{
	public class LuckyWheelStateModel : Model
	{
		m_lucky_wheel_state_toc message;

		public LuckyWheelStateModel ()
		{
		}

		/// <summary>
		/// Returns false; all the work happens in setData.
		/// </summary>
		public override bool Update ()
		{
			return false;
		}
		
		public override void setData (MemoryStream stream)
		{
			message = new m_lucky_wheel_state_toc ();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
			myDebug.ProtoLog(18008, message, 2);
			UIThanksgiving a = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName (UIConfig.ui_Thanksgiving) as UIThanksgiving;
			a.SetInfo(message.state);
		}
	}
}
