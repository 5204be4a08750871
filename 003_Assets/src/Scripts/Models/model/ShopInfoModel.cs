/*
 * Decodes a shop info reply, stores its first shop entry in the shop manager and keeps the
 * returned shop id. Update then refreshes every panel in the current layer that implements
 * IShopModule and matches that id.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class ShopInfoModel : Model
    {
        private m_goods_shop_info_toc message;
        public ShopID ShopID;
        public bool ForceShowShop = false;
        public ShopInfoModel()
            : base()
        { }

        public override void setData(MemoryStream stream)
        {
            message = new m_goods_shop_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(13005, message, 2);
            if (message.result == (int)ServerNoticeTable.SUCCESS)//正确消息
            {
                ShopID = MyShopManager.Instance.SetShopInfo(message.shop_info[0]).Id;
            }
        }

        public override bool Update()
        {
            // message is null when the model was built without setData, as ShopRefreshModel does,
            // and that case is treated like success so the panels for the preset ShopID refresh.
            if (message == null || message.result == (int)ServerNoticeTable.SUCCESS)
            {
                //更新商店内UI
                foreach (UIBase pItem in mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIList())
                {
                    if (pItem is IShopModule)
                    {
                        IShopModule shopModule = pItem as IShopModule;
                        if (shopModule.Shop_ID == ShopID)
                        {
                            shopModule.UpdateShopModule();
                        }
                    }
                }
            }
            else if (message.result < 1012 || message.result > 1018)//错误消息
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
                    mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            return false;
        }
    }
}
