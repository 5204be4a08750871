/*
 * Handles the reply to claiming a section charge award. setData decodes it and passes its section
 * charge state to the charge manager straight away. Update then refreshes a VIP shop panel if one
 * is on top, and asks for the backpack list when the result is success.
 */
using proto;
using System.IO;
using ProtoBuf;
namespace model
{
    public class ChargeSectionAccAwardModel : Model
    {
        m_player_section_charge_acc_get_award_toc message;

        public ChargeSectionAccAwardModel() : base()
        { }

        public override void setData(MemoryStream stream)
        {
            message = new m_player_section_charge_acc_get_award_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(11022, message, 2);
            mySingleton<MyChargeManager>.Instance.SetSectionChargeState(message.sec_charge_state);
        }

        public override bool Update()
        {

            if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null)
            {
                // GetTop is cast with as, so any other panel on top yields null and is skipped.
                UIShopVip shopVip = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIShopVip;
                if (shopVip != null)
                {
                    shopVip.SetRecommended();
                }
            }
            if (message.result == (int)ServerNoticeTable.SUCCESS)
            {
                mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            }
            return false;
        }
    }
}
