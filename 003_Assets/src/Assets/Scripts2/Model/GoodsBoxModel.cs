/*
 * Handles the reply to opening a box entirely inside setData. On a result of 1 it requests a fresh
 * backpack list, copies each returned entry's count and type id into two parallel arrays, and
 * shows the award panel with them. Any other result is shown as a server notice. Update does
 * nothing and returns false.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;

namespace model
{
public class GoodsBoxModel : Model
{
    public GoodsBoxModel() { }
    public override void setData(MemoryStream stream)
    {
        m_goods_open_box_toc message = new m_goods_open_box_toc();
        MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        if (message.result == 1)
        {
            MyNetManager.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            // The same index in both arrays describes one entry. For example, entries (tid 5, num
            // 2) and (tid 9, num 1) give num {2,1} and goodID {5,9}.
            int[] num = new int[message.goods_type_list.Count];
            int[] goodID = new int[message.goods_type_list.Count];
            for (int i = 0; i < message.goods_type_list.Count; i++)
            {
                num[i] = message.goods_type_list[i].num;
                goodID[i] = message.goods_type_list[i].goods_tid;
            }
            AwardData data = new AwardData()
            {
                goods_num = num,
                goods_tid = goodID
            };
            var ui =
                MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
            ui.SetTitle(MyLanguageManager.Instance.GetSysText("tower_award_title"));
            ui.SetAwards(data);
        }
        else
        {
            MyUIManager.Instance.UI_TextTint.Show(
                MyLanguageManager.Instance.GetServerNotice(message.result));
        }
    }

    public override bool Update()
    {
        return false;
    }



}
}
