/*
 * Handles the first-charge reward reply. setData decodes it and, when a player entry is present,
 * records a gain stat and prepares a player info model from the first entry. Update queues that
 * model, then either shows the server notice for a failed result, or re-requests the backpack and
 * first charge state and opens an award panel for the configured first-charge gift.
 */
using System;
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class PlayerGetChargeFirstModel : Model
    {
        private m_player_charge_first_get_toc message;
        /// <summary>
        /// Set only when message.player is non-empty; Update adds it under the same condition, so
        /// it is never added while null.
        /// </summary>
        private GetPlayerInfoModel playerModel;
        public PlayerGetChargeFirstModel()
            : base()
        { }
        public override void setData(MemoryStream stream)
        {
            message = new m_player_charge_first_get_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(11019, message, 2);

            if (message.player.Count > 0)
            {
                DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.FIRST_RECHARGE, message.player[0]);
                playerModel = new GetPlayerInfoModel();
                playerModel.setData(message.player[0]);
            }
        }
        public override bool Update()
        {
            if (message.player.Count > 0)
                mySingleton<MyModelManager>.Instance.AddModel(playerModel);

            if (message.result != (int)ServerNoticeTable.SUCCESS)
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            else
            {
                mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
                mySingleton<MyNetManager>.Instance.playerController.GetFirstChargeState();
                int giftID;
                string idString = mySingleton<MyConfigManager>.Instance.GetGameConfig("first_charge_gift_id");
                // The config value may be wrapped in square brackets, which are stripped before
                // parsing; for example "[12]" becomes "12" and gives giftID 12, while a value that
                // still fails to parse, such as "[1,2]", opens no panel.
                if (int.TryParse(idString.Replace("[", string.Empty).Replace("]", string.Empty), out giftID))
                {
                    GiftConfig gift = mySingleton<MyChargeManager>.Instance.GetGiftConfig(giftID);
                    if (gift != null)
                    {
                        UIAwardPanel panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                        panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("charge_label_first"));
                        // The goods arrays are cloned so the award panel holds copies rather than
                        // the gift config's own arrays.
                        panel.SetAwards(new AwardData
                        {
                            arena_coin = gift.arena_score,
                            tower_coin = gift.tower_score,
                            goods_tid = (int[])gift.goods_id.Clone(),
                            goods_num = (int[])gift.goods_num.Clone(),
                            coin = gift.coin
                        });
                    }
                }
            }

            return false;
        }
    }

}
