using System;
using System.IO;
using proto;

namespace model
{
    public class TodolistFinishModel : Model
    {
        private m_daily_activity_finish_toc message;
        private GetPlayerInfoModel playerModel;

        public TodolistFinishModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_daily_activity_finish_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18002, message, 2);

            if (message.result == 1 && message.player_change.Count > 0)
            {
                DC_MONEY_TYPE.DCStatGain("每日活动", message.player_change[0]);
                playerModel = new GetPlayerInfoModel();
                playerModel.setData(message.player_change[0]);

            }
        }

        public override bool Update()
        {
            if (message.result == 1)
            {
                if (message.player_change.Count > 0) {
                    MyModelManager.Instance.AddModel(playerModel, false);
                }

                UIAwardPanel panel = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel, 0) as UIAwardPanel;
                TodolistConfig config = MyTodolistManager.Instance.GetTodolistConfig(message.activity_id);

                // Goods arrays are cloned so the panel holds its own copies rather than the config
                // arrays.
                panel.SetAwards(new AwardData()
                {
                    coin = config.coin,
                    gold = config.gold,
                    exp = config.exp,
                    power = config.power,
                    goods_num = (int[])config.goods_num.Clone(),
                    goods_tid = (int[])config.goods_tid.Clone(),
                });
                panel.SetTitle(String.Format(MyLanguageManager.Instance.GetSysText("task_awards_tint"), config.name));

                MyTodolistManager.Instance.InitTodolist(message.daily_activity_list);
                MyModelManager.Instance.AddModel(new TodolistListModel(), false);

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
