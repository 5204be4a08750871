/*
 * Deserializes the daily login state in setData. In Update it passes the whole message to the
 * daily login screen found by name in the current layer.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class DayLoginStateModel : Model
    {
		private m_day_login_state_toc message;
		public DayLoginStateModel()
		{
		}
        public override bool Update()
        {
            // The lookup is by name within the current layer rather than by taking the top UI.
            UIDayLogin ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_DayLogin) as UIDayLogin;
            ui.SetState(message);
            return false;
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_day_login_state_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18006, message, 2);
        }
    }
}
