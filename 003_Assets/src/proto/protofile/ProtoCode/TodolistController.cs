/*
 * Sends to-do list and daily activity requests and maps their five packet types to new models,
 * returning null for anything else.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class TodolistController : Controller
	{
		public TodolistController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Todolist_List:
				model = new model.TodolistListModel();
				break;
			case mypacket.PacketType.Todolist_Finish:
				model = new model.TodolistFinishModel();
				break;
			case mypacket.PacketType.Todolist_Update:
				model = new model.TodolistUpdateModel();
				break;
			case mypacket.PacketType.Daily_Activity_State:
				model = new model.DailyActivityStateModel();
				break;
			case mypacket.PacketType.Daily_Activity_Get_Award:
				model = new model.DailyActivityGetAwardModel();
				break;
			}
			return model;
		}
		
		public void GetList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Todolist_List, true);
		}
		
		public void Finish(int activityId)
		{
			proto.m_daily_activity_finish_tos request = new proto.m_daily_activity_finish_tos();
			request.activity_id = activityId;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Todolist_Finish, request, true);
		}
		
		public void GetActivityState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Daily_Activity_State, true);
		}
		
		/// <summary>
		/// Sends a bare packet with no award id, unlike the charge award requests that name one.
		/// </summary>
		public void GetActivityAward()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Daily_Activity_Get_Award, true);
		}
	}
}
