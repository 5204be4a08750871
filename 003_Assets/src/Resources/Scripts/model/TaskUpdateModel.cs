/*
 * Updates task completion flags in setData without touching the UI, so Update does nothing.
 */
using System.IO;
using proto;

namespace model
{
    public class TaskUpdateModel : Model
    {
        public TaskUpdateModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            //协议数据对象
            m_task_update_toc _tempInfo = new m_task_update_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, _tempInfo, _tempInfo.GetType());

            myDebug.ProtoLog(15003, _tempInfo, 2);
            // Flags change only when exactly two entries arrive; each entry sets its task type's
            // flag to true for any nonzero has_complete, and afterwards the manager is marked
            // dirty.
            if (_tempInfo.state_update.Count == 2)
            {
                foreach (t_task_update_item item in _tempInfo.state_update)
                {
                    MyTaskManager.Instance.SetCompleteSign((TaskType)item.type, !(item.has_complete == 0));
                }
                MyTaskManager.Instance.SetDirty();
            }
        }
        // 模块逻辑
        public override bool Update()
        {
            return false;
        }
    }
}
