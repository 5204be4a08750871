/*
 * Loads the daily activity list into MyTodolistManager in setData; Update refreshes the top UI of
 * the current layer if it implements ITodolistModule.
 */
using System.IO;
using proto;

namespace model
{
    public class TodolistListModel : Model
    {

        private m_daily_activity_list_toc message;

        public TodolistListModel()
        {
        }

        public override void setData(MemoryStream stream)
        {
            message = new m_daily_activity_list_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18001, message, 2);
            MyTodolistManager.Instance.InitTodolist(message.daily_activity_list);
        }

        public override bool Update()
        {
            // Checking both UI_Control and CurrentLayer lets the model run when no UI is loaded;
            // any other top UI is skipped.
            if (MyUIManager.Instance.UI_Control != null && MyUIManager.Instance.UI_Control.CurrentLayer != null)
            {
                ITodolistModule toDoList = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as ITodolistModule;
                if (toDoList != null)
                {
                    toDoList.UpdateTodolistModule();
                }
            }
            return false;
        }
    }
}
