/*
 * Handles the VIP daily gift reply. setData decodes it and, if a player entry exists, records a
 * gain stat and prepares a player info model. Update queues that model. On success it shows the
 * gift for the player's current VIP level and re-requests the backpack; on failure it shows the
 * server notice.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class VipGiftModel : Model
    {
        private m_player_get_vip_gift_toc message;
        private GetPlayerInfoModel playerModel;

        public VipGiftModel()
            : base()
        {}

        public override void setData (MemoryStream stream)
        {
            message = new m_player_get_vip_gift_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message,message.GetType());
            myDebug.ProtoLog(11010, message, 2);

            if (message.player.Count > 0)
            {
                DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.VIP_GIFT, message.player[0]);
                playerModel = new GetPlayerInfoModel();
                playerModel.setData(message.player[0]);
            }
        }

        public override bool Update()
        {
            // Same condition as in setData, so playerModel is never null when added.
            if (message.player.Count > 0)
                mySingleton<MyModelManager>.Instance.AddModel(playerModel);

            if (message.result == (int)ServerNoticeTable.SUCCESS)
            {
                VipConfig vipConfig = null;
                GiftConfig giftConfig = null;

                // The gift shown is looked up from the local VIP level at Update time, through
                // vipConfig.vip_day_gift, rather than read from the reply; a missing VIP or gift
                // config shows no panel, but the backpack is still requested.
                if ((vipConfig = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level)) != null)
                {
                    if ((giftConfig = mySingleton<MyChargeManager>.Instance.GetGiftConfig(vipConfig.vip_day_gift)) != null)
                    {
                        UIAwardPanel panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                        panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("vip_gift_title"));
                        // Goods arrays are cloned so the panel gets copies of the config arrays.
                        panel.SetAwards(new AwardData
                        {
                            goods_tid = (int[])giftConfig.goods_id.Clone(),
                            goods_num = (int[])giftConfig.goods_num.Clone(),
                            arena_coin = giftConfig.arena_score,
                            tower_coin = giftConfig.tower_score,
                            coin = giftConfig.coin
                        });
                    }
                }

                mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }

            return false;
        }
    }
}
