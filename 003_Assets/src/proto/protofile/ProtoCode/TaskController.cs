/*
 * Sends task list and task completion requests. The handler maps Task_List, Task_Finish and
 * Task_Update to new models; Task_Update has no request method in this class, and unknown types
 * return null.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class TaskController : Controller
	{
		public TaskController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Task_List:
				model = new model.TaskListModel();
				break;
			case mypacket.PacketType.Task_Finish:
				model = new model.TaskFinishModel();
				break;
			case mypacket.PacketType.Task_Update:
				model = new model.TaskUpdateModel();
				break;
			}
			return model;
		}
		
		public void GetTaskList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Task_List, true);
		}
		
		/// <summary>
		/// The task id is the only field sent.
		/// </summary>
		public void FinishTask(int taskId)
		{
			proto.m_task_finish_tos request = new proto.m_task_finish_tos();
			request.task_id = taskId;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Task_Finish, request, true);
		}
	}
}
