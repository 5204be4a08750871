/*
 * Handles the daily login gift claim reply entirely in setData. On result 1 it tells the daily
 * login screen to collect its goods and queues a player info update from the player change.
 * Otherwise it shows the server notice, and Update does nothing.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class DayLoginGetGiftModel : Model
    {
        private m_day_login_get_gift_toc message;
        public DayLoginGetGiftModel()
        {
        }
        public override bool Update()
        {
            return false;
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_day_login_get_gift_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18007, message, 2);
            if (message.result == 1)
            {
                // The screen is found by name anywhere in the current layer, so it need not be the
                // top UI.
                UIDayLogin ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_DayLogin) as UIDayLogin;
                ui.GetGoods();
                // The player update is queued only when exactly one change record is present.
                if (message.player_change.Count == 1)
                {
                    GetPlayerInfoModel model = new GetPlayerInfoModel();
                    model.setData(message.player_change[0]);
                    mySingleton<MyModelManager>.Instance.AddModel(model, false);
                }
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
        }
    }
}
