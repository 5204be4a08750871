/*
 * Processes the rank activity award claim in setData. On result 1 it queues a player info update
 * from a single player change, then builds an award description from the item stored earlier in
 * the activity manager. When that item has goods ids, it shows the award panel and requests the
 * backpack goods list. It then switches the rank activity screen's button. Failures show the
 * server notice, and Update does nothing.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;
namespace model
{
    public class RankActivityGetAwardModel : Model
    {
        private m_rank_activity_get_rank_award_toc message;
        public RankActivityGetAwardModel()
        {
        }
        public override bool Update()
        {
            return false;
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_rank_activity_get_rank_award_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18012, message, 2);
            if (message.result == 1)
            {
                // The player update is queued only when exactly one change record is present.
                if (message.player_change.Count == 1)
                {
                    GetPlayerInfoModel _model = new GetPlayerInfoModel();
                    _model.setData(message.player_change[0]);
                    mySingleton<MyModelManager>.Instance.AddModel(_model, false);
                }
                GiftConfig UI_Data = new GiftConfig();
                // Goods ids and counts come from the activity manager's stored item data, not from
                // this reply.
                UI_Data.goods_id = mySingleton<MyActivityManage>.Instance._RankActivityItemData.goods_tid;
                UI_Data.goods_num = mySingleton<MyActivityManage>.Instance._RankActivityItemData.goods_num;
                if (UI_Data.goods_id != null)
                {
                    //	判断通知是否有奖品需要领取
                    UIAwardPanel _tmpUI1 = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel, UIMode.HideOther) as UIAwardPanel;
                    _tmpUI1.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("lucky_award_panel_title"));
                    // The goods arrays are cloned, so the panel gets its own copies. arena_score,
                    // tower_score and coin are read from the freshly built GiftConfig and are
                    // never assigned here.
                    _tmpUI1.SetAwards(new AwardData { goods_tid = (int[])UI_Data.goods_id.Clone(), goods_num = (int[])UI_Data.goods_num.Clone(), arena_coin = UI_Data.arena_score, tower_coin = UI_Data.tower_score, coin = UI_Data.coin});
                    mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
                }
                // ChangeBtn runs whether or not an award panel was shown.
                UIRankActivity UI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) as UIRankActivity;
                UI.ChangeBtn();
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
        }
    }
}
