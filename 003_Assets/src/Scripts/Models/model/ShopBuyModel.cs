/*
 * Handles a shop purchase reply entirely inside setData. On success it records the spend stat,
 * shows the gift contents when the bought goods is a gift, queues a player info model from the
 * first player change, and re-requests that shop's info and the backpack. On failure it shows the
 * server notice. Update does nothing.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class ShopBuyModel : Model
    {
        public ShopBuyModel()
            : base()
        { }

        public override void setData(MemoryStream stream)
        {
            m_goods_shop_buy_toc mess = new m_goods_shop_buy_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, mess, mess.GetType());
            myDebug.ProtoLog(13006, mess, 2);
            if (mess.result == (int)ServerNoticeTable.SUCCESS)
            {
                // Indexes player_change[0] directly, so a success reply is expected to carry at
                // least one player change.
                DC_MONEY_TYPE.DCStatLost("商店购买", mess.player_change[0]);

                if (mess.goods_tid > 0)//如果购买的是礼包 显示礼包奖品
                {
                    GoodsConfig goodsConfig = MyGoodsManager.Instance.GetGoodsConfig(mess.goods_tid);
                    // The gift config is fetched with the goods id itself; a null goods config, a
                    // non-gift type or a missing gift config shows no panel.
                    if (goodsConfig != null && goodsConfig.type == GoodsType.Gift)
                    {
                        GiftConfig gift = mySingleton<MyChargeManager>.Instance.GetGiftConfig(goodsConfig.id);
                        if (gift != null)
                        {
                            UIAwardPanel panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                            panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("vip_gift_title"));
                            panel.SetAwards(new AwardData
                            {
                                goods_tid = (int[])gift.goods_id.Clone(),
                                goods_num = (int[])gift.goods_num.Clone(),
                                arena_coin = gift.arena_score,
                                tower_coin = gift.tower_score,
                                coin = gift.coin
                            });
                        }
                    }
                }

                GetPlayerInfoModel playerInfoModel = new GetPlayerInfoModel();
                playerInfoModel.setData(mess.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(playerInfoModel);
                mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo(mess.shop_id);
                mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
                    mySingleton<MyLanguageManager>.Instance.GetServerNotice(mess.result));
            }
        }

        public override bool Update()
        {
            return false;
        }
    }
}
