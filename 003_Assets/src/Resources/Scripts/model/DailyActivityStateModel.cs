/*
 * Deserializes a daily activity state message in setData; Update passes its whole state list to
 * the to-do list UI in the current layer and depends on setData having stored message first.
 */
using System.IO;
using proto;

namespace model
{
    public class DailyActivityStateModel : Model
    {
        private m_daily_activity_state_toc message;

        public DailyActivityStateModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_daily_activity_state_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18004, message, 2);
        }
        // 模块逻辑
        public override bool Update()
        {
            UIToDoList uiTodoList = MyUIManager.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_ToDoList) as UIToDoList;
            uiTodoList.SetProTree(message.daily_activity_state);
            return false;
        }
    }
}
