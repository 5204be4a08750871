/*
 * Sends requests for the pit feature, keyed by tree id and pit id, and maps its eight packet types
 * to new models. Hero lineups arrive as int arrays and are copied into the request's hero_ids in
 * order. None of these methods checks for a null array, so passing null throws before the send.
 * RobpitChallengeResult takes its check_sum from MyRobpitManager.Instance instead of the caller,
 * so the value depends on that manager's state at call time.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class RobpitController : Controller
	{
		public RobpitController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Robpit_Pit_List:
				model = new model.RobpitPitListModel();
				break;
			case mypacket.PacketType.Robpit_My_Pit:
				model = new model.RobpitMyPitModel();
				break;
			case mypacket.PacketType.Robpit_Challenge:
				model = new model.RobpitChallengeModel();
				break;
			case mypacket.PacketType.Robpit_Challenge_Result:
				model = new model.RobpitChallengeResultModel();
				break;
			case mypacket.PacketType.Robpit_Change_Defenders:
				model = new model.RobpitChangeDefendersModel();
				break;
			case mypacket.PacketType.Robpit_Info:
				model = new model.RobpitInfoModel();
				break;
			case mypacket.PacketType.Robpit_Occupy:
				model = new model.RobpitOccupyModel();
				break;
			case mypacket.PacketType.Robpit_Giveup:
				model = new model.RobpitGiveupModel();
				break;
			}
			return model;
		}
		
		/// <summary>
		/// The parameter named id is sent as tree_id.
		/// </summary>
		public void GetPitList(int id)
		{
			proto.m_robpit_pit_list_tos request = new proto.m_robpit_pit_list_tos();
			request.tree_id = id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Pit_List, request, true);
		}
		
		/// <summary>
		/// Here id is sent as pit_id and paired with tree_id.
		/// </summary>
		public void RobpitInfo(int tree_id, int id)
		{
			proto.m_robpit_info_tos request = new proto.m_robpit_info_tos();
			request.tree_id = tree_id;
			request.pit_id = id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Info, request, true);
		}
		
		public void RobpitMyPit()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_My_Pit, true);
		}
		
		/// <summary>
		/// pitID and treeID are set in the opposite order to the parameters, which does not change
		/// the message. hero must be non-null because its Length is read.
		/// </summary>
		public void RobpitChallenge(int treeID, int pitID, int[] hero)
		{
			proto.m_robpit_challenge_tos request = new proto.m_robpit_challenge_tos();
			request.pit_id = pitID;
			request.tree_id = treeID;
			int[] heroIds = hero;
			int index = 0;
			while (index < heroIds.Length)
			{
				int t = heroIds[index];
				request.hero_ids.Add(t);
				index++;
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Challenge, request, true);
		}
		
		/// <summary>
		/// Only the battle result comes from the caller; check_sum is whatever
		/// MyRobpitManager.Instance.getSum returns at this moment.
		/// </summary>
		public void RobpitChallengeResult(int result)
		{
			proto.m_robpit_challenge_result_tos request = new proto.m_robpit_challenge_result_tos();
			request.battle_result = result;
			request.check_sum = MyRobpitManager.Instance.getSum();
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Challenge_Result, request, true);
		}
		
		/// <summary>
		/// RobpitChangeDefenders sends only hero ids, with no tree or pit id, unlike RobpitOccupy
		/// below.
		/// </summary>
		public void RobpitChangeDefenders(int[] hero_ids)
		{
			proto.m_robpit_change_defenders_tos request = new proto.m_robpit_change_defenders_tos();
			int i = 0;
			int n = hero_ids.Length;
			while (i < n)
			{
				request.hero_ids.Add(hero_ids[i]);
				i++;
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Change_Defenders, request, true);
		}
		
		public void RobpitOccupy(int id, int treeid, int[] heroIds)
		{
			proto.m_robpit_occupy_tos request = new proto.m_robpit_occupy_tos();
			request.pit_id = id;
			request.tree_id = treeid;
			int i = 0;
			int n = heroIds.Length;
			while (i < n)
			{
				request.hero_ids.Add(heroIds[i]);
				i++;
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Occupy, request, true);
		}
		
		public void RobpitGiveup()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Robpit_Giveup, true);
		}
	}
}
