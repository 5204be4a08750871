/*
 * Handles a tower treasure reply. setData shows the award panel unconditionally, mapping score to
 * tower_coin and coin to coin, and requests fresh tower info. On result 1 it also records the gain
 * and prepares a GetPlayerInfoModel from message.player[0], which Update queues; other results
 * show their notice text in Update.
 */
using System.IO;
using proto;

namespace model
{
    public class TowerChestModel : Model
    {
        private m_tower_open_treasure_toc message;
         private GetPlayerInfoModel playerModel;

        public TowerChestModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_tower_open_treasure_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(17004, message, 2);
            AwardData data = new AwardData();
            data.tower_coin = message.score;
            data.coin = message.coin;
            // Goods are listed only for a positive goods_tid; otherwise goods_tid and goods_num
            // are left as AwardData created them.
            if (message.goods_tid > 0)
            {
                data.goods_tid = new int[] { message.goods_tid };
                data.goods_num = new int[] { message.goods_num };
            }
            UIAwardPanel CashingPrizePanel = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel, 0) as UIAwardPanel;
            CashingPrizePanel.SetTitle(MyLanguageManager.Instance.GetSysText("tower_award_title"));
            CashingPrizePanel.SetAwards(data);

            MyNetManager.Instance.towerController.GetTowerInfo();

            if (message.result == 1) {
                DC_MONEY_TYPE.DCStatGain("爬塔宝箱", message.player[0]);
                playerModel = new GetPlayerInfoModel();
                playerModel.setData(message.player[0]);

            }
        }
        public override bool Update()
        {
            if (message.result == 1)
            {
                 MyModelManager.Instance.AddModel(playerModel, false);
            }
            else
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)message.result));
            }
            return false;
        }
    }
}
