/*
 * Applies a task completion reply, mostly in setData. On result 1 setData reloads the task list,
 * records the gain, and queues a GetPlayerInfoModel built from the first player change. When the
 * task config's first goods id is positive, it also requests a backpack refresh and reports the
 * task completion by name. Update then shows an award panel built from the task config, or the
 * notice text for a failing result.
 */
using System;
using System.IO;
using proto;

namespace model
{
    public class TaskFinishModel : Model
    {
        private m_task_finish_toc note;

        public TaskFinishModel()

        {
        }
        public override void setData(MemoryStream stream)
        {
            note = new m_task_finish_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, note, note.GetType());

            myDebug.ProtoLog(15003, note, 2);
            if (note.result == 1)
            {
                MyTaskManager.Instance.InitTaskList(note.task_list);
                if (note.player_change.Count > 0)
                {
                    DC_MONEY_TYPE.DCStatGain("任务奖励", note.player_change[0]);
                    GetPlayerInfoModel getModel = new GetPlayerInfoModel();
                    getModel.setData(note.player_change[0]);
                    MyModelManager.Instance.AddModel(getModel, false);
                }

                TaskConfig _tempConfig = MyTaskManager.Instance.GetTaskConfig(note.task_id);
                // The config must exist and list a first goods id above 0 before any goods-related
                // step runs.
                if (_tempConfig != null && _tempConfig.goods_tid.Count > 0 && _tempConfig.goods_tid[0] > 0)
                {
                    GoodsConfig _temp = MyGoodsManager.Instance.GetGoodsConfig(_tempConfig.goods_tid[0]);

                    MyNetManager.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
                    DCTask.complete(_tempConfig.name);
                }
            }
        }
        // 模块逻辑
        public override bool Update()
        {
            if (note.result == 1)
            {
                UIAwardPanel panel = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel, 0) as UIAwardPanel;
                TaskConfig config = MyTaskManager.Instance.GetTaskConfig(note.task_id);
                // Award amounts come from the local task config, not from the message; ToArray
                // gives the panel its own copies of the goods lists.
                panel.SetAwards(new AwardData() { coin = config.coin, gold = config.gold, exp = config.exp, power = config.power, goods_num = config.goods_num.ToArray(), goods_tid = config.goods_tid.ToArray() });
                panel.SetTitle(String.Format(MyLanguageManager.Instance.GetSysText("task_awards_tint"), config.name));
            }
            else
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)note.result));
            }
            return false;
        }
    }
}
