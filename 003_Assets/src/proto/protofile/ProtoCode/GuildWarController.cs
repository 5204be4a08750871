/*
 * Wires the guild war feature to the network in both directions. Each public method either sends a
 * bare guild war packet type or fills a protobuf request with its arguments before calling
 * MyNetManager.Instance.Send. PaketMessageHandler turns a received packet type into a new model
 * object of the matching class. The two halves are linked only by mypacket.PacketType: each of the
 * 32 types in the handler has one sending method here. SetRound2ChallengeResult is the one method
 * that reads shared state. It takes the defend id, position, time and seed from
 * MyGuildWarManage.Instance and the player id from PlayerInfo.Instance, so those must already hold
 * the current fight's values when it is called.
 */
using System.Collections.Generic;
using mypacket;
using ProtoBuf;


namespace control
{
	public class GuildWarController : Controller
	{
		/// <summary>
		/// Passes true to the Controller base constructor, as every controller in this document
		/// does.
		/// </summary>
		public GuildWarController() : base(true)
		{
		}
		
		/// <summary>
		/// Builds a new model object on every call, so two packets of the same type never share an
		/// instance. A type outside these 32 cases falls through the switch and returns null.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Guild_War_Get_State:
				model = new model.GuildWarGetStateModel();
				break;
			case mypacket.PacketType.Guild_War_Round1_Player_State:
				model = new model.GuildWarRound1PlayerStateModel();
				break;
			case mypacket.PacketType.Guild_War_Round1_Challenge:
				model = new model.GuildWarRound1ChallengeModel();
				break;
			case mypacket.PacketType.Guild_War_Round1_Challenge_Result:
				model = new model.GuildWarRound1ChallengeResultModel();
				break;
			case mypacket.PacketType.Guild_War_Round1_Hurt_List:
				model = new model.GuildWarRound1HurtListModel();
				break;
			case mypacket.PacketType.Guild_War_Agenda_Info:
				model = new model.GuildWarAgendaInfoModel();
				break;
			case mypacket.PacketType.Guild_War_Basic_Info:
				model = new model.GuildWarBasicInfoModel();
				break;
			case mypacket.PacketType.Guild_War_Detail_Info:
				model = new model.GuildWarDetailInfoModel();
				break;
			case mypacket.PacketType.Guild_War_Member_List:
				model = new model.GuildWarMemberListModel();
				break;
			case mypacket.PacketType.Guild_War_Set_Defender:
				model = new model.GuildWarSetDefenderModel();
				break;
			case mypacket.PacketType.Guild_War_Kick:
				model = new model.GuildWarKickModel();
				break;
			case mypacket.PacketType.Guild_War_Defender_Limit:
				model = new model.GuildWarDefenderLimitModel();
				break;
			case mypacket.PacketType.Guild_War_Set_Buff:
				model = new model.GuildWarSetBuffModel();
				break;
			case mypacket.PacketType.Guild_War_Defend:
				model = new model.GuildWarDefendModel();
				break;
			case mypacket.PacketType.Guild_War_Defend_Change_Hero:
				model = new model.GuildWarDefendChangeHeroModel();
				break;
			case mypacket.PacketType.Guild_War_Defender_Level_Limit:
				model = new model.GuildWarDefendLevelLimitModel();
				break;
			case mypacket.PacketType.Guild_War_Defender_Level_Limit_List:
				model = new model.GuildWarDefendLevelLimitListModel();
				break;
			case mypacket.PacketType.Guild_War_Guess:
				model = new model.GuildWarGuessModel();
				break;
			case mypacket.PacketType.Guild_War_Round2_War_Basic_Info:
				model = new model.GuildWarRound2WarBasicInfoModel();
				break;
			case mypacket.PacketType.Guild_War_Round2_War_Detail_Info:
				model = new model.GuildWarRound2WarDetailInfoModel();
				break;
			case mypacket.PacketType.Guild_War_Forbid_Attack:
				model = new model.GuildWarForbidAttackModel();
				break;
			case mypacket.PacketType.Guild_War_Round2_Challenge:
				model = new model.GuildWarRound2ChallengeModel();
				break;
			case mypacket.PacketType.Guild_War_Round2_Challenge_Result:
				model = new model.GuildWarRound2ChallengeResultModel();
				break;
			case mypacket.PacketType.Guild_War_Rank:
				model = new model.GuildWarRankModel();
				break;
			case mypacket.PacketType.Guild_War_Award_List:
				model = new model.GuildWarAwardListModel();
				break;
			case mypacket.PacketType.Guild_War_Member_Contribution_List:
				model = new model.GuildWarMemberContributionListModel();
				break;
			case mypacket.PacketType.Guild_War_Assign_Award:
				model = new model.GuildWarAssignAwardModel();
				break;
			case mypacket.PacketType.Guild_War_My_Hero_Attr:
				model = new model.GuildWarMyHeroAttrModel();
				break;
			case mypacket.PacketType.Guild_War_Guess_List:
				model = new model.GuildWarGuessListModel();
				break;
			case mypacket.PacketType.Guild_War_Break:
				model = new model.GuildWarBreakModel();
				break;
			case mypacket.PacketType.Guild_War_Attacker_Buff_State:
				model = new model.GuildWarAttackBuffStateModel();
				break;
			case mypacket.PacketType.Guild_War_Attacker_Buff_Buy:
				model = new model.GuildWarAttackBuffBuyModel();
				break;
			}
			return model;
		}
		
		/// <summary>
		/// Parameterless requests like this one use the Send overload that takes only the packet
		/// type and the flag, so no request object is built.
		/// </summary>
		public void GetState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Get_State, true);
		}
		
		public void GetRound1_Player_State()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round1_Player_State, true);
		}
		
		public void GetRound1_Challenge()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round1_Challenge, true);
		}
		
		/// <summary>
		/// Both values are copied through unchanged, so the caller must compute check_num. In round
		/// 2, SetRound2ChallengeResult derives its check value inside this class instead.
		/// </summary>
		public void GetRound1_Challenge_Result(int battle_hurt, int check_num)
		{
			proto.m_guild_war_round1_challenge_result_tos request = new proto.m_guild_war_round1_challenge_result_tos();
			request.battle_hurt = battle_hurt;
			request.check_num = check_num;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round1_Challenge_Result, request, true);
		}
		
		public void GetRound1_Hurt_List()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round1_Hurt_List, true);
		}
		
		public void GetAgendaInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Agenda_Info, true);
		}
		
		public void GetBasicInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Basic_Info, true);
		}
		
		/// <summary>
		/// Selects one defended target by defend_id, the same key most guild war requests below
		/// carry.
		/// </summary>
		public void GetDetailInfo(int defend_id)
		{
			proto.m_guild_war_detail_info_tos request = new proto.m_guild_war_detail_info_tos();
			request.defend_id = defend_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Detail_Info, request, true);
		}
		
		public void GetMemberList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Member_List, true);
		}
		
		/// <summary>
		/// SetPosDefender and SetKick send the same three fields, defend_id, pos and player_id, and
		/// differ only in proto class and packet type. Calling the wrong one still sends a
		/// well-formed message, but under the other packet type.
		/// </summary>
		public void SetPosDefender(int defend_id, int pos, int player_id)
		{
			proto.m_guild_war_set_defender_tos request = new proto.m_guild_war_set_defender_tos();
			request.defend_id = defend_id;
			request.pos = pos;
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Set_Defender, request, true);
		}
		
		public void SetKick(int defend_id, int pos, int player_id)
		{
			proto.m_guild_war_kick_tos request = new proto.m_guild_war_kick_tos();
			request.defend_id = defend_id;
			request.pos = pos;
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Kick, request, true);
		}
		
		/// <summary>
		/// max_player is passed through as given; no range is checked before sending.
		/// </summary>
		public void SetDefenderLimit(int defend_id, int max_player)
		{
			proto.m_guild_war_defender_limit_tos request = new proto.m_guild_war_defender_limit_tos();
			request.defend_id = defend_id;
			request.max_player = max_player;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Defender_Limit, request, true);
		}
		
		public void SetBuff(int defend_id, int buff_id)
		{
			proto.m_guild_war_set_buff_tos request = new proto.m_guild_war_set_buff_tos();
			request.defend_id = defend_id;
			request.buff_id = buff_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Set_Buff, request, true);
		}
		
		/// <summary>
		/// Fills two hero id lists for one defence slot. A null array is skipped and leaves its
		/// list empty instead of throwing, so passing null for hero_ids2 sends only the first
		/// lineup. Ids are appended in array order, and duplicates are sent as given.
		/// </summary>
		public void SetDefend(int defend_id, int pos, int[] hero_ids1, int[] hero_ids2)
		{
			proto.m_guild_war_defend_tos request = new proto.m_guild_war_defend_tos();
			request.defend_id = defend_id;
			request.pos = pos;
			if (hero_ids1 != null)
			{
				int[] ids1 = hero_ids1;
				int index1 = 0;
				while (index1 < ids1.Length)
				{
					int hero_id = ids1[index1];
					request.hero_ids1.Add(hero_id);
					index1++;
				}
			}
			if (hero_ids2 != null)
			{
				int[] ids2 = hero_ids2;
				int index2 = 0;
				while (index2 < ids2.Length)
				{
					int hero_id = ids2[index2];
					request.hero_ids2.Add(hero_id);
					index2++;
				}
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Defend, request, true);
		}
		
		/// <summary>
		/// Has the same body as SetDefend field for field but is sent as
		/// Guild_War_Defend_Change_Hero. A change to how SetDefend fills its lists needs the same
		/// change here.
		/// </summary>
		public void SetDefendChangeHero(int defend_id, int pos, int[] hero_ids1, int[] hero_ids2)
		{
			proto.m_guild_war_defend_change_hero_tos request = new proto.m_guild_war_defend_change_hero_tos();
			request.defend_id = defend_id;
			request.pos = pos;
			if (hero_ids1 != null)
			{
				int[] ids1 = hero_ids1;
				int index1 = 0;
				while (index1 < ids1.Length)
				{
					int hero_id = ids1[index1];
					request.hero_ids1.Add(hero_id);
					index1++;
				}
			}
			if (hero_ids2 != null)
			{
				int[] ids2 = hero_ids2;
				int index2 = 0;
				while (index2 < ids2.Length)
				{
					int hero_id = ids2[index2];
					request.hero_ids2.Add(hero_id);
					index2++;
				}
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Defend_Change_Hero, request, true);
		}
		
		/// <summary>
		/// Keyed by defend_type, not by the defend_id the other setters use.
		/// </summary>
		public void SetDefendLevelLimit(int defend_type, int level)
		{
			proto.m_guild_war_defender_level_limit_tos request = new proto.m_guild_war_defender_level_limit_tos();
			request.defend_type = defend_type;
			request.level = level;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Defender_Level_Limit, request, true);
		}
		
		public void GetDefendLevelLimitList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Defender_Level_Limit_List, true);
		}
		
		public void SetGuess(int guild_id, int type)
		{
			proto.m_guild_war_guess_tos request = new proto.m_guild_war_guess_tos();
			request.guild_id = guild_id;
			request.type = type;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Guess, request, true);
		}
		
		public void GetRound2WarBasicInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round2_War_Basic_Info, true);
		}
		
		/// <summary>
		/// Round 2 counterpart of GetDetailInfo, with the same single defend_id field.
		/// </summary>
		public void GetRound2WarDetailInfo(int defend_id)
		{
			proto.m_guild_war_round2_war_detail_info_tos request = new proto.m_guild_war_round2_war_detail_info_tos();
			request.defend_id = defend_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round2_War_Detail_Info, request, true);
		}
		
		/// <summary>
		/// The two fields are set in the opposite order to the parameters, which does not affect
		/// the message.
		/// </summary>
		public void SetForbidAttack(int defend_id, int forbid_attack)
		{
			proto.m_guild_war_forbid_attack_tos request = new proto.m_guild_war_forbid_attack_tos();
			request.forbid_attack = forbid_attack;
			request.defend_id = defend_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Forbid_Attack, request, true);
		}
		
		/// <summary>
		/// Unlike SetDefend there is no null check here: a null hero_ids makes the foreach throw
		/// NullReferenceException before anything is sent.
		/// </summary>
		public void SetRound2Challenge(int defend_id, int pos, int[] hero_ids)
		{
			proto.m_guild_war_round2_challenge_tos request = new proto.m_guild_war_round2_challenge_tos();
			request.defend_id = defend_id;
			request.pos = pos;
			foreach (int hero_id in hero_ids)
			{
				request.hero_ids.Add(hero_id);
			}
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round2_Challenge, request, true);
		}
		
		/// <summary>
		/// Reports a finished round 2 battle. The heroes are split by group into attacker and
		/// defender attribute lists and each side's hp is summed. Both sums then feed check_num
		/// together with manager state and the player id.
		/// </summary>
		public void SetRound2ChallengeResult(List<Hero> heros, int result)
		{
			proto.m_guild_war_round2_challenge_result_tos request = new proto.m_guild_war_round2_challenge_result_tos();
			// defend_id and pos come from MyGuildWarManage, not from parameters, so they reflect
			// whatever the manager holds at call time.
			request.defend_id = MyGuildWarManage.Instance.Defend_id;
			request.pos = MyGuildWarManage.Instance.pos;
			int Hp1 = 0;
			int Hp2 = 0;
			foreach (Hero hero in heros)
			{
				// One p_hero_attr per hero carries id, hp and Mp, with Mp sent as energy. An empty
				// heros list sends two empty lists and leaves both sums at 0.
				proto.p_hero_attr attr = new proto.p_hero_attr();
				attr.hero_id = hero.id;
				attr.hp = hero.Hp;
				attr.energy = hero.Mp;
				// Only group 1 counts as attacker. Every other group value lands in the defender
				// list and in Hp2.
				if (hero.group == 1)
				{
					// Hp1 and Hp2 are plain sums of attr.hp; for example, attackers at 40 and 10
					// give Hp1 = 50.
					Hp1 += attr.hp;
					request.attacker_hero_attr_list.Add(attr);
				}
				else
				{
					Hp2 += attr.hp;
					request.defender_hero_attr_list.Add(attr);
				}
			}
			// Because + binds tighter than ^, this computes (time + result*id*13 + Hp1) XOR (seed
			// + result*id*7 + Hp2). Example: time 100, result 1, id 2, Hp1 50 gives 176; seed 10,
			// Hp2 30 gives 54; 176 ^ 54 = 134. With result 0 the player id drops out of both
			// sides. int arithmetic in the default unchecked context wraps on overflow rather than
			// throwing.
			request.check_num = MyGuildWarManage.Instance.time + result * PlayerInfo.Instance.id * 13 + Hp1 ^ MyGuildWarManage.Instance.seed + result * PlayerInfo.Instance.id * 7 + Hp2;
			// The same result value mixed into check_num is also sent here, so the two stay
			// consistent only because one parameter feeds both.
			request.battle_result = result;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Round2_Challenge_Result, request, true);
		}
		
		public void GetRank()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Rank, true);
		}
		
		public void GetAwardList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Award_List, true);
		}
		
		public void GetMemberContributionList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Member_Contribution_List, true);
		}
		
		public void SetAssignAward(int player_id, int award_id)
		{
			proto.m_guild_war_assign_award_tos request = new proto.m_guild_war_assign_award_tos();
			request.player_id = player_id;
			request.award_id = award_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Assign_Award, request, true);
		}
		
		public void GetMyHeroAttr()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_My_Hero_Attr, true);
		}
		
		public void GetGuessList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Guess_List, true);
		}
		
		public void SetBreak(int defend_id)
		{
			proto.m_guild_war_break_tos request = new proto.m_guild_war_break_tos();
			request.defend_id = defend_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Break, request, true);
		}
		
		public void GetAttackBuffState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Attacker_Buff_State, true);
		}
		
		public void SetAttackBuffBuy(int buff_id)
		{
			proto.m_guild_war_attacker_buff_buy_tos request = new proto.m_guild_war_attacker_buff_buy_tos();
			request.buff_id = buff_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_War_Attacker_Buff_Buy, request, true);
		}
	}
}
