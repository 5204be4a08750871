/*
 * Serializes one value of a known protobuf type by turning a numeric type key into a direct call.
 * As an override of protobuf-net's TypeModel.Serialize, the method receives the key, the value
 * typed only as object, and the ProtoWriter to write into. The switch picks the case for that key,
 * casts the value to the proto type that key stands for, and passes it with the same writer to the
 * Write overload that matches the cast type. Keys run from 0 to 392 with one case each and no
 * gaps. The method keeps no state between calls and only forwards the writer; it never creates,
 * flushes or closes it.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// The key decides how value is treated, so the two must agree: each key must reach the case
	/// whose cast type is value's runtime type. If they don't match, for example key 0 with a
	/// proto.t_task object, the cast throws InvalidCastException before Write runs, so this call
	/// puts nothing into dest. Nothing is returned; the only effect is whatever the chosen Write
	/// overload does to dest.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		// There is no default branch, so a key outside 0 to 392 matches no case. For example, key
		// 393 or key -1 leaves the switch at once, writes nothing and raises no error, so the
		// caller is not told that the value was skipped. The order of the cases does not affect
		// which one runs; only the key numbers do.
		switch (key) {
			// Keys 0 to 11 are the tower messages, six _tos/_toc pairs with the _tos type on the
			// even key. For example, key 2 casts to m_tower_info_tos and key 3 to
			// m_tower_info_toc. The cast on each line sets the static type that picks the Write
			// overload. Without it, the argument would stay object and the call would bind to the
			// same overload that case 392 uses.
			case 0:
				Write((proto.m_tower_team_tos)value, dest);
				break;
			case 1:
				Write((proto.m_tower_team_toc)value, dest);
				break;
			case 2:
				Write((proto.m_tower_info_tos)value, dest);
				break;
			case 3:
				Write((proto.m_tower_info_toc)value, dest);
				break;
			case 4:
				Write((proto.m_tower_enter_tos)value, dest);
				break;
			case 5:
				Write((proto.m_tower_enter_toc)value, dest);
				break;
			case 6:
				Write((proto.m_tower_battle_info_tos)value, dest);
				break;
			case 7:
				Write((proto.m_tower_battle_info_toc)value, dest);
				break;
			case 8:
				Write((proto.m_tower_open_treasure_tos)value, dest);
				break;
			case 9:
				Write((proto.m_tower_open_treasure_toc)value, dest);
				break;
			case 10:
				Write((proto.m_tower_reset_tos)value, dest);
				break;
			case 11:
				Write((proto.m_tower_reset_toc)value, dest);
				break;
			// Keys 12 to 14 are three t_task record types placed ahead of the task messages they
			// sit beside. Record types have no _tos/_toc partner, so each one takes a single key.
			case 12:
				Write((proto.t_task_content)value, dest);
				break;
			case 13:
				Write((proto.t_task)value, dest);
				break;
			case 14:
				Write((proto.t_task_update)value, dest);
				break;
			case 15:
				Write((proto.m_task_list_tos)value, dest);
				break;
			case 16:
				Write((proto.m_task_list_toc)value, dest);
				break;
			case 17:
				Write((proto.m_task_finish_tos)value, dest);
				break;
			case 18:
				Write((proto.m_task_finish_toc)value, dest);
				break;
			// Key 19 is a _toc type with no matching _tos, so key parity can't tell a maintainer
			// which kind of type a key holds. After it, key 20 is another t_task record and the
			// robpit group starts at 21.
			case 19:
				Write((proto.m_task_update_toc)value, dest);
				break;
			case 20:
				Write((proto.t_task_update_item)value, dest);
				break;
			case 21:
				// Keys 21 to 37 are the robpit group: one t_ record at 21, then eight _tos/_toc
				// pairs from 22 to 37. For example, key 30 casts to m_robpit_challenge_tos and key
				// 31 to m_robpit_challenge_toc.
				Write((proto.t_robpit_pit_state)value, dest);
				break;
			case 22:
				Write((proto.m_robpit_pit_list_tos)value, dest);
				break;
			case 23:
				Write((proto.m_robpit_pit_list_toc)value, dest);
				break;
			case 24:
				Write((proto.m_robpit_info_tos)value, dest);
				break;
			case 25:
				Write((proto.m_robpit_info_toc)value, dest);
				break;
			case 26:
				Write((proto.m_robpit_my_pit_tos)value, dest);
				break;
			case 27:
				Write((proto.m_robpit_my_pit_toc)value, dest);
				break;
			case 28:
				Write((proto.m_robpit_occupy_tos)value, dest);
				break;
			case 29:
				Write((proto.m_robpit_occupy_toc)value, dest);
				break;
			case 30:
				Write((proto.m_robpit_challenge_tos)value, dest);
				break;
			case 31:
				Write((proto.m_robpit_challenge_toc)value, dest);
				break;
			case 32:
				// The challenge_result pair at 32 and 33 is separate from the challenge pair at 30
				// and 31. Each type has its own key, so the two can't be swapped without also
				// changing the values that are passed with those keys.
				Write((proto.m_robpit_challenge_result_tos)value, dest);
				break;
			case 33:
				Write((proto.m_robpit_challenge_result_toc)value, dest);
				break;
			case 34:
				Write((proto.m_robpit_change_defenders_tos)value, dest);
				break;
			case 35:
				Write((proto.m_robpit_change_defenders_toc)value, dest);
				break;
			case 36:
				Write((proto.m_robpit_giveup_tos)value, dest);
				break;
			case 37:
				Write((proto.m_robpit_giveup_toc)value, dest);
				break;
			// Keys 38 to 40 cover rank: the t_rank_info record followed by its single _tos/_toc
			// pair.
			case 38:
				Write((proto.t_rank_info)value, dest);
				break;
			case 39:
				Write((proto.m_rank_info_tos)value, dest);
				break;
			case 40:
				Write((proto.m_rank_info_toc)value, dest);
				break;
			case 41:
				// Keys 41 to 44 are four t_ records for charge and sign state. Keys 45 to 92 that
				// follow are twenty-four player _tos/_toc pairs, with the _tos type always on the
				// odd key in that range. For example, key 57 casts to m_player_buy_power_tos and
				// key 58 to m_player_buy_power_toc.
				Write((proto.t_charge_shop_buy_times)value, dest);
				break;
			case 42:
				Write((proto.t_charge_state)value, dest);
				break;
			case 43:
				Write((proto.t_section_charge_state)value, dest);
				break;
			case 44:
				Write((proto.t_player_sign_state)value, dest);
				break;
			case 45:
				Write((proto.m_player_info_tos)value, dest);
				break;
			case 46:
				Write((proto.m_player_info_toc)value, dest);
				break;
			case 47:
				Write((proto.m_player_gold_hand_state_tos)value, dest);
				break;
			case 48:
				Write((proto.m_player_gold_hand_state_toc)value, dest);
				break;
			case 49:
				Write((proto.m_player_gold_hand_tos)value, dest);
				break;
			case 50:
				Write((proto.m_player_gold_hand_toc)value, dest);
				break;
			case 51:
				Write((proto.m_player_change_name_tos)value, dest);
				break;
			case 52:
				Write((proto.m_player_change_name_toc)value, dest);
				break;
			case 53:
				Write((proto.m_player_change_avatar_tos)value, dest);
				break;
			case 54:
				Write((proto.m_player_change_avatar_toc)value, dest);
				break;
			case 55:
				Write((proto.m_player_power_info_tos)value, dest);
				break;
			case 56:
				Write((proto.m_player_power_info_toc)value, dest);
				break;
			case 57:
				Write((proto.m_player_buy_power_tos)value, dest);
				break;
			case 58:
				Write((proto.m_player_buy_power_toc)value, dest);
				break;
			case 59:
				Write((proto.m_player_get_vip_gift_tos)value, dest);
				break;
			case 60:
				Write((proto.m_player_get_vip_gift_toc)value, dest);
				break;
			case 61:
				Write((proto.m_player_set_client_value_tos)value, dest);
				break;
			case 62:
				Write((proto.m_player_set_client_value_toc)value, dest);
				break;
			case 63:
				Write((proto.m_player_get_client_value_tos)value, dest);
				break;
			case 64:
				Write((proto.m_player_get_client_value_toc)value, dest);
				break;
			case 65:
				// Keys 65 to 84 are the charge-related player messages, ten pairs in a row. Each
				// prefix such as charge_shop_buy_times, charge_shop_buy or charge_acc_award is a
				// separate type with its own key, even where one name contains another.
				Write((proto.m_player_charge_shop_buy_times_tos)value, dest);
				break;
			case 66:
				Write((proto.m_player_charge_shop_buy_times_toc)value, dest);
				break;
			case 67:
				Write((proto.m_player_charge_shop_buy_tos)value, dest);
				break;
			case 68:
				Write((proto.m_player_charge_shop_buy_toc)value, dest);
				break;
			case 69:
				Write((proto.m_player_charge_state_tos)value, dest);
				break;
			case 70:
				Write((proto.m_player_charge_state_toc)value, dest);
				break;
			case 71:
				Write((proto.m_player_charge_acc_award_tos)value, dest);
				break;
			case 72:
				Write((proto.m_player_charge_acc_award_toc)value, dest);
				break;
			case 73:
				Write((proto.m_player_charge_cont_award_tos)value, dest);
				break;
			case 74:
				Write((proto.m_player_charge_cont_award_toc)value, dest);
				break;
			case 75:
				Write((proto.m_player_charge_first_state_tos)value, dest);
				break;
			case 76:
				Write((proto.m_player_charge_first_state_toc)value, dest);
				break;
			case 77:
				Write((proto.m_player_charge_first_get_tos)value, dest);
				break;
			case 78:
				Write((proto.m_player_charge_first_get_toc)value, dest);
				break;
			case 79:
				Write((proto.m_player_gift_card_tos)value, dest);
				break;
			case 80:
				Write((proto.m_player_gift_card_toc)value, dest);
				break;
			case 81:
				Write((proto.m_player_section_charge_acc_tos)value, dest);
				break;
			case 82:
				Write((proto.m_player_section_charge_acc_toc)value, dest);
				break;
			case 83:
				Write((proto.m_player_section_charge_acc_get_award_tos)value, dest);
				break;
			case 84:
				Write((proto.m_player_section_charge_acc_get_award_toc)value, dest);
				break;
			case 85:
				Write((proto.m_player_sign_state_tos)value, dest);
				break;
			case 86:
				Write((proto.m_player_sign_state_toc)value, dest);
				break;
			case 87:
				Write((proto.m_player_sign_tos)value, dest);
				break;
			case 88:
				Write((proto.m_player_sign_toc)value, dest);
				break;
			case 89:
				// m_player_sign_old at 89 and 90 is a different pair from m_player_sign at 87 and
				// 88, and each is cast and written on its own.
				Write((proto.m_player_sign_old_tos)value, dest);
				break;
			case 90:
				Write((proto.m_player_sign_old_toc)value, dest);
				break;
			case 91:
				Write((proto.m_player_sign_get_treasure_tos)value, dest);
				break;
			case 92:
				Write((proto.m_player_sign_get_treasure_toc)value, dest);
				break;
			case 93:
				// Keys 93 to 101 cover mail: two t_mail records, three _tos/_toc pairs from 95 to
				// 100, and m_mail_has_new_toc alone at 101, which has no _tos partner.
				Write((proto.t_mail_goods_one)value, dest);
				break;
			case 94:
				Write((proto.t_mail_one)value, dest);
				break;
			case 95:
				Write((proto.m_mail_list_tos)value, dest);
				break;
			case 96:
				Write((proto.m_mail_list_toc)value, dest);
				break;
			case 97:
				Write((proto.m_mail_read_tos)value, dest);
				break;
			case 98:
				Write((proto.m_mail_read_toc)value, dest);
				break;
			case 99:
				Write((proto.m_mail_get_attachment_tos)value, dest);
				break;
			case 100:
				Write((proto.m_mail_get_attachment_toc)value, dest);
				break;
			case 101:
				Write((proto.m_mail_has_new_toc)value, dest);
				break;
			case 102:
				// Keys 102 to 119 are nine hero _tos/_toc pairs, with the _tos type on the even
				// key. For example, key 112 casts to m_hero_upgrade_star_tos and key 113 to its
				// _toc.
				Write((proto.m_hero_get_hero_list_tos)value, dest);
				break;
			case 103:
				Write((proto.m_hero_get_hero_list_toc)value, dest);
				break;
			case 104:
				Write((proto.m_hero_get_formation_tos)value, dest);
				break;
			case 105:
				Write((proto.m_hero_get_formation_toc)value, dest);
				break;
			case 106:
				Write((proto.m_hero_set_formation_tos)value, dest);
				break;
			case 107:
				Write((proto.m_hero_set_formation_toc)value, dest);
				break;
			case 108:
				Write((proto.m_hero_equip_tos)value, dest);
				break;
			case 109:
				Write((proto.m_hero_equip_toc)value, dest);
				break;
			case 110:
				Write((proto.m_hero_unequip_tos)value, dest);
				break;
			case 111:
				Write((proto.m_hero_unequip_toc)value, dest);
				break;
			case 112:
				Write((proto.m_hero_upgrade_star_tos)value, dest);
				break;
			case 113:
				Write((proto.m_hero_upgrade_star_toc)value, dest);
				break;
			case 114:
				Write((proto.m_hero_use_card_tos)value, dest);
				break;
			case 115:
				Write((proto.m_hero_use_card_toc)value, dest);
				break;
			case 116:
				Write((proto.m_hero_upgrade_skill_tos)value, dest);
				break;
			case 117:
				Write((proto.m_hero_upgrade_skill_toc)value, dest);
				break;
			case 118:
				Write((proto.m_hero_buy_skill_point_tos)value, dest);
				break;
			case 119:
				Write((proto.m_hero_buy_skill_point_toc)value, dest);
				break;
			case 120:
				// Keys 120 to 134 are fifteen guild_war t_ record types in a block. The guild_war
				// messages then run from 135 to 198 as thirty-two pairs, with the _tos type on the
				// odd key. For example, key 139 casts to m_guild_war_round1_challenge_tos and key
				// 140 to m_guild_war_round1_challenge_toc.
				Write((proto.t_guild_war_round1_guild_hurt)value, dest);
				break;
			case 121:
				Write((proto.t_guild_war_round1_player_state)value, dest);
				break;
			case 122:
				Write((proto.t_guild_war_agenda_one)value, dest);
				break;
			case 123:
				Write((proto.t_guild_war_basic_info_one)value, dest);
				break;
			case 124:
				Write((proto.t_guild_war_defender)value, dest);
				break;
			case 125:
				Write((proto.t_guild_war_detail_info_one)value, dest);
				break;
			case 126:
				Write((proto.t_guild_war_member_one)value, dest);
				break;
			case 127:
				Write((proto.t_guild_war_defender_level_limit_one)value, dest);
				break;
			case 128:
				Write((proto.t_guild_war_round2_defend_basic_info_one)value, dest);
				break;
			case 129:
				Write((proto.t_guild_war_round2_defend_detail_info_one)value, dest);
				break;
			case 130:
				Write((proto.t_guild_war_rank_one)value, dest);
				break;
			case 131:
				Write((proto.t_guild_war_member_contribution_one)value, dest);
				break;
			case 132:
				Write((proto.t_guild_war_award_one)value, dest);
				break;
			case 133:
				Write((proto.t_guild_war_guess_one)value, dest);
				break;
			case 134:
				Write((proto.t_guild_war_attacker_buff_state)value, dest);
				break;
			case 135:
				Write((proto.m_guild_war_get_state_tos)value, dest);
				break;
			case 136:
				Write((proto.m_guild_war_get_state_toc)value, dest);
				break;
			case 137:
				Write((proto.m_guild_war_round1_player_state_tos)value, dest);
				break;
			case 138:
				Write((proto.m_guild_war_round1_player_state_toc)value, dest);
				break;
			case 139:
				Write((proto.m_guild_war_round1_challenge_tos)value, dest);
				break;
			case 140:
				Write((proto.m_guild_war_round1_challenge_toc)value, dest);
				break;
			case 141:
				Write((proto.m_guild_war_round1_challenge_result_tos)value, dest);
				break;
			case 142:
				Write((proto.m_guild_war_round1_challenge_result_toc)value, dest);
				break;
			case 143:
				Write((proto.m_guild_war_round1_hurt_list_tos)value, dest);
				break;
			case 144:
				Write((proto.m_guild_war_round1_hurt_list_toc)value, dest);
				break;
			case 145:
				Write((proto.m_guild_war_agenda_info_tos)value, dest);
				break;
			case 146:
				Write((proto.m_guild_war_agenda_info_toc)value, dest);
				break;
			case 147:
				Write((proto.m_guild_war_basic_info_tos)value, dest);
				break;
			case 148:
				Write((proto.m_guild_war_basic_info_toc)value, dest);
				break;
			case 149:
				Write((proto.m_guild_war_detail_info_tos)value, dest);
				break;
			case 150:
				Write((proto.m_guild_war_detail_info_toc)value, dest);
				break;
			case 151:
				Write((proto.m_guild_war_member_list_tos)value, dest);
				break;
			case 152:
				Write((proto.m_guild_war_member_list_toc)value, dest);
				break;
			case 153:
				Write((proto.m_guild_war_set_defender_tos)value, dest);
				break;
			case 154:
				Write((proto.m_guild_war_set_defender_toc)value, dest);
				break;
			case 155:
				Write((proto.m_guild_war_kick_tos)value, dest);
				break;
			case 156:
				Write((proto.m_guild_war_kick_toc)value, dest);
				break;
			case 157:
				Write((proto.m_guild_war_defender_limit_tos)value, dest);
				break;
			case 158:
				Write((proto.m_guild_war_defender_limit_toc)value, dest);
				break;
			case 159:
				Write((proto.m_guild_war_set_buff_tos)value, dest);
				break;
			case 160:
				Write((proto.m_guild_war_set_buff_toc)value, dest);
				break;
			case 161:
				Write((proto.m_guild_war_defend_tos)value, dest);
				break;
			case 162:
				Write((proto.m_guild_war_defend_toc)value, dest);
				break;
			case 163:
				Write((proto.m_guild_war_defend_change_hero_tos)value, dest);
				break;
			case 164:
				Write((proto.m_guild_war_defend_change_hero_toc)value, dest);
				break;
			case 165:
				// defender_level_limit at 165 and 166 and defender_level_limit_list at 167 and 168
				// are separate pairs, and both differ from defender_limit at 157 and 158. Each is
				// cast to its own type.
				Write((proto.m_guild_war_defender_level_limit_tos)value, dest);
				break;
			case 166:
				Write((proto.m_guild_war_defender_level_limit_toc)value, dest);
				break;
			case 167:
				Write((proto.m_guild_war_defender_level_limit_list_tos)value, dest);
				break;
			case 168:
				Write((proto.m_guild_war_defender_level_limit_list_toc)value, dest);
				break;
			case 169:
				Write((proto.m_guild_war_guess_tos)value, dest);
				break;
			case 170:
				Write((proto.m_guild_war_guess_toc)value, dest);
				break;
			case 171:
				// Keys 171 to 180 are the round2 pairs. They are separate types from the round1
				// pairs at 137 to 144, even where the rest of the name is the same.
				Write((proto.m_guild_war_round2_war_basic_info_tos)value, dest);
				break;
			case 172:
				Write((proto.m_guild_war_round2_war_basic_info_toc)value, dest);
				break;
			case 173:
				Write((proto.m_guild_war_round2_war_detail_info_tos)value, dest);
				break;
			case 174:
				Write((proto.m_guild_war_round2_war_detail_info_toc)value, dest);
				break;
			case 175:
				Write((proto.m_guild_war_forbid_attack_tos)value, dest);
				break;
			case 176:
				Write((proto.m_guild_war_forbid_attack_toc)value, dest);
				break;
			case 177:
				Write((proto.m_guild_war_round2_challenge_tos)value, dest);
				break;
			case 178:
				Write((proto.m_guild_war_round2_challenge_toc)value, dest);
				break;
			case 179:
				Write((proto.m_guild_war_round2_challenge_result_tos)value, dest);
				break;
			case 180:
				Write((proto.m_guild_war_round2_challenge_result_toc)value, dest);
				break;
			case 181:
				Write((proto.m_guild_war_rank_tos)value, dest);
				break;
			case 182:
				Write((proto.m_guild_war_rank_toc)value, dest);
				break;
			case 183:
				Write((proto.m_guild_war_award_list_tos)value, dest);
				break;
			case 184:
				Write((proto.m_guild_war_award_list_toc)value, dest);
				break;
			case 185:
				Write((proto.m_guild_war_member_contribution_list_tos)value, dest);
				break;
			case 186:
				Write((proto.m_guild_war_member_contribution_list_toc)value, dest);
				break;
			case 187:
				Write((proto.m_guild_war_assign_award_tos)value, dest);
				break;
			case 188:
				Write((proto.m_guild_war_assign_award_toc)value, dest);
				break;
			case 189:
				Write((proto.m_guild_war_my_hero_attr_tos)value, dest);
				break;
			case 190:
				Write((proto.m_guild_war_my_hero_attr_toc)value, dest);
				break;
			case 191:
				Write((proto.m_guild_war_guess_list_tos)value, dest);
				break;
			case 192:
				Write((proto.m_guild_war_guess_list_toc)value, dest);
				break;
			case 193:
				Write((proto.m_guild_war_break_tos)value, dest);
				break;
			case 194:
				Write((proto.m_guild_war_break_toc)value, dest);
				break;
			case 195:
				Write((proto.m_guild_war_attacker_buff_state_tos)value, dest);
				break;
			case 196:
				Write((proto.m_guild_war_attacker_buff_state_toc)value, dest);
				break;
			case 197:
				Write((proto.m_guild_war_attacker_buff_buy_tos)value, dest);
				break;
			case 198:
				Write((proto.m_guild_war_attacker_buff_buy_toc)value, dest);
				break;
			case 199:
				// Keys 199 to 203 are guild t_ records. The guild messages from 204 to 247 include
				// four _toc types without a _tos partner, at 210, 215, 218 and 221. Each of these
				// shifts the parity of the next pairs, so the _tos type sits on odd keys from 211
				// and on even keys again from 216.
				Write((proto.t_guild_info)value, dest);
				break;
			case 200:
				Write((proto.t_guild_list_one)value, dest);
				break;
			case 201:
				Write((proto.t_guild_apply_list_one)value, dest);
				break;
			case 202:
				Write((proto.t_guild_member_one)value, dest);
				break;
			case 203:
				Write((proto.t_guild_event_one)value, dest);
				break;
			case 204:
				Write((proto.m_guild_info_tos)value, dest);
				break;
			case 205:
				Write((proto.m_guild_info_toc)value, dest);
				break;
			case 206:
				Write((proto.m_guild_create_tos)value, dest);
				break;
			case 207:
				Write((proto.m_guild_create_toc)value, dest);
				break;
			case 208:
				Write((proto.m_guild_apply_tos)value, dest);
				break;
			case 209:
				Write((proto.m_guild_apply_toc)value, dest);
				break;
			case 210:
				// m_guild_has_apply_toc at 210 stands alone, so the pair after it starts at 211
				// with m_guild_apply_list_tos.
				Write((proto.m_guild_has_apply_toc)value, dest);
				break;
			case 211:
				Write((proto.m_guild_apply_list_tos)value, dest);
				break;
			case 212:
				Write((proto.m_guild_apply_list_toc)value, dest);
				break;
			case 213:
				Write((proto.m_guild_deal_apply_tos)value, dest);
				break;
			case 214:
				Write((proto.m_guild_deal_apply_toc)value, dest);
				break;
			case 215:
				// m_guild_apply_succ_toc at 215 is a lone _toc between the deal_apply pair and the
				// kick pair.
				Write((proto.m_guild_apply_succ_toc)value, dest);
				break;
			case 216:
				Write((proto.m_guild_kick_tos)value, dest);
				break;
			case 217:
				Write((proto.m_guild_kick_toc)value, dest);
				break;
			case 218:
				// m_guild_be_kick_toc at 218 is a different type from m_guild_kick_toc at 217, and
				// each has its own key.
				Write((proto.m_guild_be_kick_toc)value, dest);
				break;
			case 219:
				Write((proto.m_guild_disband_tos)value, dest);
				break;
			case 220:
				Write((proto.m_guild_disband_toc)value, dest);
				break;
			case 221:
				// m_guild_be_disband_toc at 221 is the last lone _toc in the guild group. From 222
				// to 247 the pairs again start on even keys.
				Write((proto.m_guild_be_disband_toc)value, dest);
				break;
			case 222:
				Write((proto.m_guild_leave_tos)value, dest);
				break;
			case 223:
				Write((proto.m_guild_leave_toc)value, dest);
				break;
			case 224:
				Write((proto.m_guild_change_notice_tos)value, dest);
				break;
			case 225:
				Write((proto.m_guild_change_notice_toc)value, dest);
				break;
			case 226:
				Write((proto.m_guild_list_tos)value, dest);
				break;
			case 227:
				Write((proto.m_guild_list_toc)value, dest);
				break;
			case 228:
				Write((proto.m_guild_search_tos)value, dest);
				break;
			case 229:
				Write((proto.m_guild_search_toc)value, dest);
				break;
			case 230:
				Write((proto.m_guild_member_list_tos)value, dest);
				break;
			case 231:
				Write((proto.m_guild_member_list_toc)value, dest);
				break;
			case 232:
				Write((proto.m_guild_event_list_tos)value, dest);
				break;
			case 233:
				Write((proto.m_guild_event_list_toc)value, dest);
				break;
			case 234:
				Write((proto.m_guild_change_auto_deal_tos)value, dest);
				break;
			case 235:
				Write((proto.m_guild_change_auto_deal_toc)value, dest);
				break;
			case 236:
				Write((proto.m_guild_change_level_limit_tos)value, dest);
				break;
			case 237:
				Write((proto.m_guild_change_level_limit_toc)value, dest);
				break;
			case 238:
				Write((proto.m_guild_sign_tos)value, dest);
				break;
			case 239:
				Write((proto.m_guild_sign_toc)value, dest);
				break;
			case 240:
				Write((proto.m_guild_change_player_msg_tos)value, dest);
				break;
			case 241:
				Write((proto.m_guild_change_player_msg_toc)value, dest);
				break;
			case 242:
				Write((proto.m_guild_change_master_tos)value, dest);
				break;
			case 243:
				Write((proto.m_guild_change_master_toc)value, dest);
				break;
			case 244:
				Write((proto.m_guild_sign_state_tos)value, dest);
				break;
			case 245:
				Write((proto.m_guild_sign_state_toc)value, dest);
				break;
			case 246:
				Write((proto.m_guild_change_icon_tos)value, dest);
				break;
			case 247:
				Write((proto.m_guild_change_icon_toc)value, dest);
				break;
			case 248:
				// Keys 248 to 250 are goods t_ records, 251 to 274 are twelve goods _tos/_toc
				// pairs, and m_goods_shop_open_toc at 275 has no _tos partner.
				Write((proto.t_goods_use_one)value, dest);
				break;
			case 249:
				Write((proto.t_goods_shop_info)value, dest);
				break;
			case 250:
				Write((proto.t_goods_treasurebox_info)value, dest);
				break;
			case 251:
				Write((proto.m_goods_get_goods_list_tos)value, dest);
				break;
			case 252:
				Write((proto.m_goods_get_goods_list_toc)value, dest);
				break;
			case 253:
				Write((proto.m_goods_use_tos)value, dest);
				break;
			case 254:
				Write((proto.m_goods_use_toc)value, dest);
				break;
			case 255:
				Write((proto.m_goods_strengthen_tos)value, dest);
				break;
			case 256:
				Write((proto.m_goods_strengthen_toc)value, dest);
				break;
			case 257:
				Write((proto.m_goods_upgrade_star_tos)value, dest);
				break;
			case 258:
				Write((proto.m_goods_upgrade_star_toc)value, dest);
				break;
			case 259:
				Write((proto.m_goods_shop_info_tos)value, dest);
				break;
			case 260:
				Write((proto.m_goods_shop_info_toc)value, dest);
				break;
			case 261:
				Write((proto.m_goods_shop_buy_tos)value, dest);
				break;
			case 262:
				Write((proto.m_goods_shop_buy_toc)value, dest);
				break;
			case 263:
				Write((proto.m_goods_shop_refresh_tos)value, dest);
				break;
			case 264:
				Write((proto.m_goods_shop_refresh_toc)value, dest);
				break;
			case 265:
				Write((proto.m_goods_shop_sell_tos)value, dest);
				break;
			case 266:
				Write((proto.m_goods_shop_sell_toc)value, dest);
				break;
			case 267:
				Write((proto.m_goods_treasurebox_info_tos)value, dest);
				break;
			case 268:
				Write((proto.m_goods_treasurebox_info_toc)value, dest);
				break;
			case 269:
				// The treasurebox_open pair at 269 and 270 and the open_box pair at 273 and 274
				// are different types, each cast separately.
				Write((proto.m_goods_treasurebox_open_tos)value, dest);
				break;
			case 270:
				Write((proto.m_goods_treasurebox_open_toc)value, dest);
				break;
			case 271:
				Write((proto.m_goods_compose_tos)value, dest);
				break;
			case 272:
				Write((proto.m_goods_compose_toc)value, dest);
				break;
			case 273:
				Write((proto.m_goods_open_box_tos)value, dest);
				break;
			case 274:
				Write((proto.m_goods_open_box_toc)value, dest);
				break;
			case 275:
				Write((proto.m_goods_shop_open_toc)value, dest);
				break;
			case 276:
				// Keys 276 to 280 cover gateway: the t_gateway_server record and then two
				// _tos/_toc pairs for account login and server list.
				Write((proto.t_gateway_server)value, dest);
				break;
			case 277:
				Write((proto.m_gateway_account_login_tos)value, dest);
				break;
			case 278:
				Write((proto.m_gateway_account_login_toc)value, dest);
				break;
			case 279:
				Write((proto.m_gateway_server_list_tos)value, dest);
				break;
			case 280:
				Write((proto.m_gateway_server_list_toc)value, dest);
				break;
			case 281:
				// Keys 281 to 295 cover dungeon: the t_dungeon_state record and then seven
				// _tos/_toc pairs. For example, key 288 casts to m_dungeon_farm_tos and key 289 to
				// m_dungeon_farm_toc.
				Write((proto.t_dungeon_state)value, dest);
				break;
			case 282:
				Write((proto.m_dungeon_enter_tos)value, dest);
				break;
			case 283:
				Write((proto.m_dungeon_enter_toc)value, dest);
				break;
			case 284:
				Write((proto.m_dungeon_finish_tos)value, dest);
				break;
			case 285:
				Write((proto.m_dungeon_finish_toc)value, dest);
				break;
			case 286:
				Write((proto.m_dungeon_state_tos)value, dest);
				break;
			case 287:
				Write((proto.m_dungeon_state_toc)value, dest);
				break;
			case 288:
				Write((proto.m_dungeon_farm_tos)value, dest);
				break;
			case 289:
				Write((proto.m_dungeon_farm_toc)value, dest);
				break;
			case 290:
				Write((proto.m_dungeon_reset_tos)value, dest);
				break;
			case 291:
				Write((proto.m_dungeon_reset_toc)value, dest);
				break;
			case 292:
				Write((proto.m_dungeon_treasure_state_tos)value, dest);
				break;
			case 293:
				Write((proto.m_dungeon_treasure_state_toc)value, dest);
				break;
			case 294:
				Write((proto.m_dungeon_treasure_open_tos)value, dest);
				break;
			case 295:
				Write((proto.m_dungeon_treasure_open_toc)value, dest);
				break;
			case 296:
				// Keys 296 to 314 are nineteen p_ types for player, hero, dungeon, goods, shop and
				// battle record data. None of them is a _tos/_toc message, so each key maps to a
				// single type with no partner.
				Write((proto.p_player)value, dest);
				break;
			case 297:
				Write((proto.p_hero_skill)value, dest);
				break;
			case 298:
				Write((proto.p_hero_equip)value, dest);
				break;
			case 299:
				Write((proto.p_hero)value, dest);
				break;
			case 300:
				Write((proto.p_hero_base)value, dest);
				break;
			case 301:
				Write((proto.p_hero_attr)value, dest);
				break;
			case 302:
				Write((proto.p_hero_formation)value, dest);
				break;
			case 303:
				Write((proto.p_dungeon_battle_info)value, dest);
				break;
			case 304:
				Write((proto.p_dungeon_formation)value, dest);
				break;
			case 305:
				Write((proto.p_dungeon_drops)value, dest);
				break;
			case 306:
				Write((proto.p_dungeon_stage_drops)value, dest);
				break;
			case 307:
				Write((proto.p_dungeon_dungeon_drops)value, dest);
				break;
			case 308:
				Write((proto.p_goods_goods_info)value, dest);
				break;
			case 309:
				Write((proto.p_goods_list)value, dest);
				break;
			case 310:
				Write((proto.p_goods_type_list)value, dest);
				break;
			case 311:
				Write((proto.p_shop_goods)value, dest);
				break;
			case 312:
				// p_battle_record_event at 312 and p_battle_record_skill at 313 come just before
				// p_battle_record at 314. Each still has its own case, so a value of any of the
				// three is written only when it is passed with its own key.
				Write((proto.p_battle_record_event)value, dest);
				break;
			case 313:
				Write((proto.p_battle_record_skill)value, dest);
				break;
			case 314:
				Write((proto.p_battle_record)value, dest);
				break;
			case 315:
				// Keys 315 to 317 are chat t_ records. The chat messages from 318 to 333 include
				// lone _toc types at 318, 319, 322 and 327, mixed in with five _tos/_toc pairs.
				Write((proto.t_chat_player_info)value, dest);
				break;
			case 316:
				Write((proto.t_chat_msg)value, dest);
				break;
			case 317:
				Write((proto.t_chat_channel_times)value, dest);
				break;
			case 318:
				Write((proto.m_chat_notice_toc)value, dest);
				break;
			case 319:
				// m_chat_notice_string_toc at 319 is a different type from m_chat_notice_toc at
				// 318. Both are lone _toc entries, so m_chat_chat_tos lands on the even key 320.
				Write((proto.m_chat_notice_string_toc)value, dest);
				break;
			case 320:
				Write((proto.m_chat_chat_tos)value, dest);
				break;
			case 321:
				Write((proto.m_chat_chat_toc)value, dest);
				break;
			case 322:
				Write((proto.m_chat_msg_toc)value, dest);
				break;
			case 323:
				Write((proto.m_chat_channel_open_tos)value, dest);
				break;
			case 324:
				Write((proto.m_chat_channel_open_toc)value, dest);
				break;
			case 325:
				Write((proto.m_chat_channel_close_tos)value, dest);
				break;
			case 326:
				Write((proto.m_chat_channel_close_toc)value, dest);
				break;
			case 327:
				// m_chat_has_new_toc at 327 stands alone, so the three black_list pairs after it
				// start on the even key 328.
				Write((proto.m_chat_has_new_toc)value, dest);
				break;
			case 328:
				Write((proto.m_chat_black_list_get_tos)value, dest);
				break;
			case 329:
				Write((proto.m_chat_black_list_get_toc)value, dest);
				break;
			case 330:
				Write((proto.m_chat_black_list_set_tos)value, dest);
				break;
			case 331:
				Write((proto.m_chat_black_list_set_toc)value, dest);
				break;
			case 332:
				Write((proto.m_chat_black_list_cancel_tos)value, dest);
				break;
			case 333:
				Write((proto.m_chat_black_list_cancel_toc)value, dest);
				break;
			case 334:
				// Keys 334 to 337 are arena t_ records. The arena messages from 338 to 360 are
				// _tos/_toc pairs, except m_arena_battle_record_update_toc at 354, which stands
				// alone.
				Write((proto.t_arena_target)value, dest);
				break;
			case 335:
				Write((proto.t_arena_rank_player)value, dest);
				break;
			case 336:
				Write((proto.t_arena_state)value, dest);
				break;
			case 337:
				Write((proto.t_arena_battle_record)value, dest);
				break;
			case 338:
				Write((proto.m_arena_info_tos)value, dest);
				break;
			case 339:
				Write((proto.m_arena_info_toc)value, dest);
				break;
			case 340:
				Write((proto.m_arena_challenge_tos)value, dest);
				break;
			case 341:
				Write((proto.m_arena_challenge_toc)value, dest);
				break;
			case 342:
				Write((proto.m_arena_challenge_result_tos)value, dest);
				break;
			case 343:
				Write((proto.m_arena_challenge_result_toc)value, dest);
				break;
			case 344:
				// challenge_time_reset at 344 and 345 and challenge_times_reset at 346 and 347 are
				// separate types whose names differ by one letter. Each has its own key and cast,
				// so passing a value with the neighbouring key fails at the cast.
				Write((proto.m_arena_challenge_time_reset_tos)value, dest);
				break;
			case 345:
				Write((proto.m_arena_challenge_time_reset_toc)value, dest);
				break;
			case 346:
				Write((proto.m_arena_challenge_times_reset_tos)value, dest);
				break;
			case 347:
				Write((proto.m_arena_challenge_times_reset_toc)value, dest);
				break;
			case 348:
				Write((proto.m_arena_battle_record_list_tos)value, dest);
				break;
			case 349:
				Write((proto.m_arena_battle_record_list_toc)value, dest);
				break;
			case 350:
				Write((proto.m_arena_battle_record_tos)value, dest);
				break;
			case 351:
				Write((proto.m_arena_battle_record_toc)value, dest);
				break;
			case 352:
				Write((proto.m_arena_change_target_tos)value, dest);
				break;
			case 353:
				Write((proto.m_arena_change_target_toc)value, dest);
				break;
			case 354:
				// Because key 354 is a lone _toc, the change_defender pair after it starts on the
				// odd key 355, and the rank pairs follow at 357 to 360.
				Write((proto.m_arena_battle_record_update_toc)value, dest);
				break;
			case 355:
				Write((proto.m_arena_change_defender_tos)value, dest);
				break;
			case 356:
				Write((proto.m_arena_change_defender_toc)value, dest);
				break;
			case 357:
				Write((proto.m_arena_rank_list_tos)value, dest);
				break;
			case 358:
				Write((proto.m_arena_rank_list_toc)value, dest);
				break;
			case 359:
				Write((proto.m_arena_rank_player_tos)value, dest);
				break;
			case 360:
				Write((proto.m_arena_rank_player_toc)value, dest);
				break;
			case 361:
				// Keys 361 to 364 are t_ records for daily activity, day login and lucky wheel.
				// The messages from 365 to 383 are _tos/_toc pairs, except
				// m_daily_activity_update_toc at 369, which stands alone.
				Write((proto.t_daily_activity)value, dest);
				break;
			case 362:
				Write((proto.t_daily_activity_state)value, dest);
				break;
			case 363:
				Write((proto.t_day_login_gift_state)value, dest);
				break;
			case 364:
				Write((proto.t_lucky_wheel_state)value, dest);
				break;
			case 365:
				Write((proto.m_daily_activity_list_tos)value, dest);
				break;
			case 366:
				Write((proto.m_daily_activity_list_toc)value, dest);
				break;
			case 367:
				Write((proto.m_daily_activity_finish_tos)value, dest);
				break;
			case 368:
				Write((proto.m_daily_activity_finish_toc)value, dest);
				break;
			case 369:
				Write((proto.m_daily_activity_update_toc)value, dest);
				break;
			case 370:
				Write((proto.m_daily_activity_state_tos)value, dest);
				break;
			case 371:
				Write((proto.m_daily_activity_state_toc)value, dest);
				break;
			case 372:
				Write((proto.m_daily_activity_get_award_tos)value, dest);
				break;
			case 373:
				Write((proto.m_daily_activity_get_award_toc)value, dest);
				break;
			case 374:
				// The day_login pairs at 374 to 377 and the lucky_wheel pairs at 378 to 383 follow
				// the daily_activity messages. The _tos type is on the even key here because of
				// the lone _toc at 369.
				Write((proto.m_day_login_state_tos)value, dest);
				break;
			case 375:
				Write((proto.m_day_login_state_toc)value, dest);
				break;
			case 376:
				Write((proto.m_day_login_get_gift_tos)value, dest);
				break;
			case 377:
				Write((proto.m_day_login_get_gift_toc)value, dest);
				break;
			case 378:
				Write((proto.m_lucky_wheel_state_tos)value, dest);
				break;
			case 379:
				Write((proto.m_lucky_wheel_state_toc)value, dest);
				break;
			case 380:
				Write((proto.m_lucky_wheel_turn_tos)value, dest);
				break;
			case 381:
				Write((proto.m_lucky_wheel_turn_toc)value, dest);
				break;
			case 382:
				Write((proto.m_lucky_wheel_get_award_tos)value, dest);
				break;
			case 383:
				Write((proto.m_lucky_wheel_get_award_toc)value, dest);
				break;
			case 384:
				// Keys 384 to 387 are the rank_activity pairs. They are different types from
				// t_rank_info and the m_rank_info pair at 38 to 40.
				Write((proto.m_rank_activity_state_tos)value, dest);
				break;
			case 385:
				Write((proto.m_rank_activity_state_toc)value, dest);
				break;
			case 386:
				Write((proto.m_rank_activity_get_rank_award_tos)value, dest);
				break;
			case 387:
				Write((proto.m_rank_activity_get_rank_award_toc)value, dest);
				break;
			case 388:
				// Keys 388 to 391 are the account_check and account_auth _tos/_toc pairs, the last
				// type-specific cases in the switch.
				Write((proto.m_account_check_tos)value, dest);
				break;
			case 389:
				Write((proto.m_account_check_toc)value, dest);
				break;
			case 390:
				Write((proto.m_account_auth_tos)value, dest);
				break;
			case 391:
				Write((proto.m_account_auth_toc)value, dest);
				break;
			case 392:
				// Key 392 is the only case with no cast, so value goes on with its static type
				// object and the call binds to a Write overload that accepts an object-typed
				// argument. Every other case relies on its cast to pick a narrower overload.
				// Because 392 is the highest key, any new type given key 393 or above would need
				// its own case added here, or it would hit the silent no-match path.
				Write(value, dest);
				break;
		}
	}
}
