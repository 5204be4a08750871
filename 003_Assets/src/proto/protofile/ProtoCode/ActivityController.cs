/*
 * Sends the daily-login, lucky-wheel and rank-activity requests and, for each of those packet
 * types, makes the model object for the reply. The base(true) constructor passes each new instance
 * to MyNetManager.AddController. Requests that need no data use the Send overload without a
 * request object; the others set one proto field from the argument.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class ActivityController : Controller
	{
		public ActivityController() : base(true)
		{
		}
		
		/// <summary>
		/// Each call makes a new model; a packet type not listed here gives null.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Day_Login_State:
				model = new model.DayLoginStateModel();
				break;
			case mypacket.PacketType.Day_Login_Get_Gift:
				model = new model.DayLoginGetGiftModel();
				break;
			case mypacket.PacketType.Lucky_Wheel_State:
				model = new model.LuckyWheelStateModel();
				break;
			case mypacket.PacketType.Lucky_Wheel_Turn:
				model = new model.LuckyWheelTurnModel();
				break;
			case mypacket.PacketType.Lucky_Wheel_Get_Award:
				model = new model.LuckyWheelGetAwardModel();
				break;
			case mypacket.PacketType.Rank_Activity_State:
				model = new model.RankActivityStateModel();
				break;
			case mypacket.PacketType.Rank_Activity_Get_Rank_Award:
				model = new model.RankActivityGetAwardModel();
				break;
			}
			return model;
		}
		
		public void GetDayLoginState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Day_Login_State, true);
		}
		
		/// <summary>
		/// day is sent unchanged, with no range check here.
		/// </summary>
		public void GetDayLoginGift(int day)
		{
			proto.m_day_login_get_gift_tos request = new proto.m_day_login_get_gift_tos();
			request.day = day;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Day_Login_Get_Gift, request, true);
		}
		
		public void GetLuckyState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Lucky_Wheel_State, true);
		}
		
		public void GetLuckyTurn()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Lucky_Wheel_Turn, true);
		}
		
		/// <summary>
		/// award_id goes into a lucky-wheel message; GetRankAward sends its own award_id in a
		/// separate rank-activity message.
		/// </summary>
		public void GetLuckyAward(int award_id)
		{
			proto.m_lucky_wheel_get_award_tos request = new proto.m_lucky_wheel_get_award_tos();
			request.award_id = award_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Lucky_Wheel_Get_Award, request, true);
		}
		
		public void GetRankState(int activity_id)
		{
			proto.m_rank_activity_state_tos request = new proto.m_rank_activity_state_tos();
			request.activity_id = activity_id;
			// activity_id is the only field set.
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Rank_Activity_State, request, true);
		}
		
		public void GetRankAward(int award_id)
		{
			proto.m_rank_activity_get_rank_award_tos request = new proto.m_rank_activity_get_rank_award_tos();
			request.award_id = award_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Rank_Activity_Get_Rank_Award, request, true);
		}
	}
}
