/*
 * Decodes a shop open message and, within setData itself, tells the shop manager that the shop
 * whose id it carries was discovered; Update does no further work.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class ShopAppearModel : Model
    {
        public ShopAppearModel()
            : base()
        { }

        public override void setData(MemoryStream stream)
        {
            m_goods_shop_open_toc message = new m_goods_shop_open_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(13013, message, 2);
            MyShopManager.Instance.ShopDiscover((ShopID)message.shop_id);
        }

        public override bool Update()
        {
            return false;
        }
    }
}
