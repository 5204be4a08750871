/*
 * Processes a shop refresh reply in setData. On success it records the spend, queues a player info
 * model, stores the refreshed shop and queues a ShopInfoModel carrying only that shop id, so the
 * matching shop panels update. On failure it shows the server notice.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class ShopRefreshModel : Model
    {
        public ShopRefreshModel()
            : base()
        { }

        public override void setData(MemoryStream stream)
        {
            m_goods_shop_refresh_toc message = new m_goods_shop_refresh_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(13007, message, 2);
            if (message.result == (int)ServerNoticeTable.SUCCESS)
            {
                DC_MONEY_TYPE.DCStatLost("商店刷新", message.player_change[0]);
                GetPlayerInfoModel playerInfoModel = new GetPlayerInfoModel();
                playerInfoModel.setData(message.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(playerInfoModel);

                // Only shop_info[0] is stored; its Id is what the queued ShopInfoModel later
                // matches panels against, since that model gets no message of its own.
                ShopInfo shopInfo = MyShopManager.Instance.SetShopInfo(message.shop_info[0]);

                //更新商店内UI
                mySingleton<MyModelManager>.Instance.AddModel(new ShopInfoModel() { ShopID = shopInfo.Id });
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
                    mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
        }

        public override bool Update()
        {
            return false;
        }
    }
}
