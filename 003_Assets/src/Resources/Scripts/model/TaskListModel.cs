/*
 * Loads the task list into MyTaskManager in setData; Update asks the top UI of the current layer
 * to refresh if it implements ITaskModule.
 */
using System.IO;
using proto;

namespace model
{
    public class TaskListModel : Model
    {

        public TaskListModel()

        {
        }
        //初始化模块的网络包
        public override void setData(MemoryStream stream)
        {
            //协议数据对象
            m_task_list_toc _tempInfo = new m_task_list_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, _tempInfo, _tempInfo.GetType());

            myDebug.ProtoLog(15001, _tempInfo, 2);
            MyTaskManager.Instance.InitTaskList(_tempInfo.task_list);
        }
        public override bool Update()
        {
            if (MyUIManager.Instance.UI_Control != null)
            {
                // The as cast yields null for any other top UI, so only task views are refreshed.
                ITaskModule uiTask = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as ITaskModule;
                if (uiTask != null)
                {
                    uiTask.UpdateTaskModule();
                }
            }
            return false;
        }
    }
}
