using System.IO;
using proto;

namespace model
{
    public class TodolistUpdateModel : Model
    {
        private m_daily_activity_update_toc message;
        public TodolistUpdateModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_daily_activity_update_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18003, message, 2);

            // A completed activity triggers a request for the full list; otherwise the local to-do
            // list is only marked dirty.
            if (message.has_complete != 0)
            {
                MyNetManager.Instance.todolistController.GetList();
            }
            else
            {
                MyTodolistManager.Instance.SetDirty();
            }
        }
        public override bool Update()
        {
            return false;
        }

    }
}
