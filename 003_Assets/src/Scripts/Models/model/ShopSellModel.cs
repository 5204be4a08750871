/*
 * Decodes a sell reply. On success, setData records the gain, queues a player info model and
 * re-requests the backpack. Update closes a sell panel on top of the current layer whatever the
 * result was.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class ShopSellModel : Model
    {
        public ShopSellModel()
            : base()
        { }

        public override void setData(MemoryStream stream)
        {
            m_goods_shop_sell_toc mess = new m_goods_shop_sell_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, mess, mess.GetType());
            myDebug.ProtoLog(13008, mess, 2);
            // A failed sell shows no notice here; only the sell panel is closed in Update.
            if (mess.result == (int)ServerNoticeTable.SUCCESS)
            {
                DC_MONEY_TYPE.DCStatGain("出售物品", mess.player_change[0]);
                GetPlayerInfoModel playerInfoModel = new GetPlayerInfoModel();
                playerInfoModel.setData(mess.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(playerInfoModel);
                mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            }
        }

        public override bool Update()
        {
            UIGoodsSell sell = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGoodsSell;
            if (sell != null)
                sell.Close();
            return false;
        }
    }
}
