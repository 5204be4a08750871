/*
 * Turns a deserialized award message into UI updates. setData only deserializes and logs; Update
 * reads message, so it must run afterwards. On success Update refreshes the to-do list progress
 * tree, merges every listed award into one GiftConfig, shows the result in the award panel and
 * requests a backpack refresh.
 */
using System.Collections.Generic;
using System.IO;
using proto;
namespace model
{
    public class DailyActivityGetAwardModel : Model
    {
        private m_daily_activity_get_award_toc message;
        public DailyActivityGetAwardModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_daily_activity_get_award_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18005, message, 2);
        }
        // 模块逻辑
        public override bool Update()
        {
            // Success needs result 1 and exactly one activity state entry; any other case,
            // including result 1 with a different count, shows the notice text for the result
            // code.
            if (message.result == 1 && message.daily_activity_state.Count == 1)
            {

                UIToDoList uiTodoList = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_ToDoList) as UIToDoList;
                uiTodoList.SetProTree(message.daily_activity_state[0]);

                GiftConfig gift = new GiftConfig();
                int[] ids = null;
                int[] nums = null;
                // Each award id indexes ConfigAward; a gift item contributes its whole goods lists
                // plus its tower, arena and coin scores, any other item one goods id and count.
                // E.g. a gift with goods [10,11], counts [1,2] and coin 50, followed by a plain
                // item 20 x3, gives ids [10,11,20], nums [1,2,3] and coin 50.
                foreach (int i in message.award_id_list)
                {
                    GoodsConfig _Goods = MyGoodsManager.Instance.GetGoodsConfig(MyTodolistManager.Instance.ConfigAward[i].data.goods_tid);
                    if (_Goods.type == GoodsType.Gift)
                    {
                        GiftConfig _GiftConfig = MyChargeManager.Instance.GetGiftConfig(MyTodolistManager.Instance.ConfigAward[i].data.goods_tid);
                        // While gift.goods_id is still null the arrays start as clones of this
                        // gift's lists; once it is set at the end of a pass, later items are
                        // appended through temporary lists.
                        if(gift.goods_id != null)
                        {
                            List<int> tempIds = new List<int>(ids);
                            List<int> tempNums = new List<int>(nums);
                            tempIds.AddRange(new List<int>(_GiftConfig.goods_id));
                            tempNums.AddRange(new List<int>(_GiftConfig.goods_num));
                            ids = tempIds.ToArray();
                            nums = tempNums.ToArray();
                        }
                        else
                        {
                            ids = (int[])_GiftConfig.goods_id.Clone();
                            nums = (int[])_GiftConfig.goods_num.Clone();
                        }
                        gift.tower_score = gift.tower_score + _GiftConfig.tower_score;
                        gift.arena_score = gift.arena_score + _GiftConfig.arena_score;
                        gift.coin = gift.coin + _GiftConfig.coin;
                    }
                    else
                    {
                        if (gift.goods_id != null)
                        {
                            List<int> tempIds = new List<int>(ids);
                            List<int> tempNums = new List<int>(nums);
                            tempIds.Add(MyTodolistManager.Instance.ConfigAward[i].data.goods_tid);
                            tempNums.Add(MyTodolistManager.Instance.ConfigAward[i].data.goods_num);
                            ids = tempIds.ToArray();
                            nums = tempNums.ToArray();
                        }
                        else
                        {
                            ids = new int[1];
                            ids[0] = MyTodolistManager.Instance.ConfigAward[i].data.goods_tid;
                            nums = new int[1];
                            nums[0] = MyTodolistManager.Instance.ConfigAward[i].data.goods_num;
                        }
                    }
                    // Storing the arrays here is what sends later passes into the append branches.
                    gift.goods_id = ids;
                    gift.goods_num = nums;
                }

                // The panel appears only if at least one award was processed; the scores map to
                // arena_coin and tower_coin, and the arrays are cloned again so the panel holds
                // its own copies.
                if (gift.goods_id != null)
                {
                    UIAwardPanel CashingPrizePanel = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel, 0) as UIAwardPanel;
                    CashingPrizePanel.SetTitle(MyLanguageManager.Instance.GetSysText("todolist_award_title"));
                    CashingPrizePanel.SetAwards(new AwardData() { goods_tid = (int[])gift.goods_id.Clone(), goods_num = (int[])gift.goods_num.Clone(), arena_coin = gift.arena_score, tower_coin = gift.tower_score, coin = gift.coin });
                }
                // Requested on every success, even when no awards were listed.
                MyNetManager.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
            }
            else
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)message.result));
            }
            return false;
        }
    }
}
