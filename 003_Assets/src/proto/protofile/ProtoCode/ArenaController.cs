/*
 * Sends the arena requests (info, target change, challenge and its result, resets, defender
 * change, battle records, rankings) and makes the model for each arena packet type's reply. The
 * Controller constructor passes each instance to MyNetManager.AddController. ChallengeResult
 * reports the fight outcome together with each hero's timing records, built from the Hero objects'
 * timerCounts and skillTimers.
 */
using System.Collections.Generic;
using mypacket;
using ProtoBuf;


namespace control
{
	public class ArenaController : Controller
	{
		public ArenaController() : base(true)
		{
		}
		
		/// <summary>
		/// A new model per call; non-arena packet types give null.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Arena_Info:
				model = new model.ArenaInfoModel();
				break;
			case mypacket.PacketType.Arena_Challenge:
				model = new model.ArenaChallengeModel();
				break;
			case mypacket.PacketType.Arena_Challenge_Result:
				model = new model.ArenaChallengeResultModel();
				break;
			case mypacket.PacketType.Arena_Challenge_TimeReset:
				model = new model.ArenaChallengeTimeResetModel();
				break;
			case mypacket.PacketType.Arena_Challenge_TimesReset:
				model = new model.ArenaChallengeTimesResetModel();
				break;
			case mypacket.PacketType.Arena_Battle_RecordList:
				model = new model.ArenaBattleRecordListModel();
				break;
			case mypacket.PacketType.Arena_Battle_Record:
				model = new model.ArenaBattleRecordModel();
				break;
			case mypacket.PacketType.Arena_Change_Target:
				model = new model.ArenaChangeTargetModel();
				break;
			case mypacket.PacketType.Arena_Battle_RecordUpdate:
				model = new model.ArenaBattleRecordUpdateModel();
				break;
			case mypacket.PacketType.Arena_Change_Defender:
				model = new model.ArenaChangeDefenderModel();
				break;
			case mypacket.PacketType.Arena_RankList:
				model = new model.ArenaRankListModel();
				break;
			case mypacket.PacketType.Arena_RankPlayer:
				model = new model.ArenaRankPlayerModel();
				break;
			}
			return model;
		}
		
		public void GetArenaInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Info, true);
		}
		
		public void ChangeTarget()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Change_Target, true);
		}
		
		/// <summary>
		/// The formation type is always BattleType.ArenaChallenge, and hero ids keep the array's
		/// order. A null array throws in the loop before anything is sent.
		/// </summary>
		public void Challenge(int player_id, int[] heroes)
		{
			proto.m_arena_challenge_tos request = new proto.m_arena_challenge_tos();
			request.player_id = player_id;
			request.formation = new proto.p_hero_formation();
			request.formation.type = (int)BattleType.ArenaChallenge;
			foreach (int hero_id in heroes)
			{
				request.formation.heroid.Add(hero_id);
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Challenge, request, true);
		}
		
		//战斗结果和双方英雄的出手记录(供战斗回放)
		public void ChallengeResult(int battle_result, int checknum, List<Hero> heros)
		{
			proto.m_arena_challenge_result_tos request = new proto.m_arena_challenge_result_tos();
			request.battle_result = battle_result;
			request.result_checknum = checknum;
			// Each hero adds one entry to both event_list and skill_list, so both lists line up by
			// index with heros. An empty list sends both lists empty.
			foreach (Hero hero in heros)
			{
				proto.p_battle_record_event record = new proto.p_battle_record_event();
				record.hero_id = hero.id;
				// AddRange copies the hero's timerCounts as they are at this moment.
				record.time.AddRange(hero.timerCounts);
				request.event_list.Add(record);
				proto.p_battle_record_skill skill = new proto.p_battle_record_skill();
				skill.hero_id = hero.id;
				// skill_id and time are filled in step, so skill_id[i] pairs with time[i] from the
				// same RecordInfo.
				foreach (RecordInfo info in hero.skillTimers)
				{
					skill.skill_id.Add(info.skillid);
					skill.time.Add(info.timer);
				}
				request.skill_list.Add(skill);
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Challenge_Result, request, true);
		}
		
		/// <summary>
		/// ChallengeTimeReset and ChallengeTimesReset send two different packet types, and neither
		/// carries data.
		/// </summary>
		public void ChallengeTimeReset()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Challenge_TimeReset, true);
		}
		
		public void ChallengeTimesReset()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Challenge_TimesReset, true);
		}
		
		public void ChangeDefender(int[] heroes)
		{
			proto.m_arena_change_defender_tos request = new proto.m_arena_change_defender_tos();
			// Unlike Challenge, the ids go straight into hero_ids, with no formation type.
			request.hero_ids.AddRange(heroes);
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Change_Defender, request, true);
		}
		
		public void BattleRecordList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Battle_RecordList, true);
		}
		
		public void BattleRecord(int record_id)
		{
			proto.m_arena_battle_record_tos request = new proto.m_arena_battle_record_tos();
			request.record_id = record_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_Battle_Record, request, true);
		}
		
		public void RankList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_RankList, true);
		}
		
		public void RankPlayer(int player_id)
		{
			proto.m_arena_rank_player_tos request = new proto.m_arena_rank_player_tos();
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Arena_RankPlayer, request, true);
		}
	}
}
