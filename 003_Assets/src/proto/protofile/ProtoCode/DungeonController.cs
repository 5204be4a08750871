/*
 * Sends dungeon requests (state, enter, finish, farm, reset, chest state and chest opening) and
 * makes the reply model for each dungeon packet type. FinishDungeon takes the dungeon id from
 * MyBattleManager rather than from an argument.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class DungeonController : Controller
	{
		public DungeonController() : base(true)
		{
		}
		
		/// <summary>
		/// A Dungeon_Enter reply is built as FirstDungeonModel; types not listed give null.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Dungeon_Enter:
				model = new model.FirstDungeonModel();
				break;
			case mypacket.PacketType.Dungeon_Finish:
				model = new model.DungeonFinshModel();
				break;
			case mypacket.PacketType.Dungeon_State:
				model = new model.DungeonStateModel();
				break;
			case mypacket.PacketType.Dungeon_Farm:
				model = new model.DungeonFarmModel();
				break;
			case mypacket.PacketType.Dungeon_Reset:
				model = new model.DungeonResetModel();
				break;
			case mypacket.PacketType.Dungeon_ChestState:
				model = new model.DungeonChestStateModel();
				break;
			case mypacket.PacketType.Dungeon_ChestOpen:
				model = new model.DungeonChestOpenModel();
				break;
			}
			return model;
		}
		
		public void GetDungeonState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_State, true);
		}
		
		//dungeon_type为0: 所有副本的宝箱
		public void GetChestState()
		{
			// No field is set, so every field goes with its default.
			proto.m_dungeon_treasure_state_tos request = new proto.m_dungeon_treasure_state_tos();
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_ChestState, request, true);
		}
		
		public void EnterDungeonRequest(int dungeon_id, BattleType battleType, int[] heroes)
		{
			// battleType is written twice, once as battle_type and once as formation.type; heroes
			// keep their array order.
			proto.m_dungeon_enter_tos request = new proto.m_dungeon_enter_tos();
			request.dungeon_id = dungeon_id;
			request.battle_type = (int)battleType;
			request.formation = new proto.p_dungeon_formation();
			request.formation.type = (int)battleType;
			foreach (int hero_id in heroes)
			{
				request.formation.heroid.Add(hero_id);
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_Enter, request, true);
		}
		
		public void FinishDungeon(int battle_result, int star)
		{
			proto.m_dungeon_finish_tos request = new proto.m_dungeon_finish_tos();
			request.battle_result = battle_result;
			// The id comes from MyBattleManager.DungeonId, so it must already name the dungeon
			// being finished.
			request.dungeon_id = MyBattleManager.Instance.DungeonId;
			// dungeon_battle_info is sent as an empty object.
			request.dungeon_battle_info = new proto.p_dungeon_battle_info();
			request.star = star;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_Finish, request, true);
		}
		
		public void FarmDungeon(int dungeon_id, int times)
		{
			proto.m_dungeon_farm_tos request = new proto.m_dungeon_farm_tos();
			request.dungeon_id = dungeon_id;
			// times is sent unchanged, with no limit checked here.
			request.times = times;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_Farm, request, true);
		}
		
		public void ResetTimes(int dungeon_id)
		{
			proto.m_dungeon_reset_tos request = new proto.m_dungeon_reset_tos();
			request.dungeon_id = dungeon_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_Reset, request, true);
		}
		
		public void ChestOpen(int treasure_id)
		{
			proto.m_dungeon_treasure_open_tos request = new proto.m_dungeon_treasure_open_tos();
			request.treasure_id = treasure_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Dungeon_ChestOpen, request, true);
		}
	}
}
