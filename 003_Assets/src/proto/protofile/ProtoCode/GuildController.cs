/*
 * Sends every guild request the client makes (info, create, apply, handle applications, kick,
 * disband, leave, notice, lists, search, settings, sign-in, member message, master and icon
 * changes) and makes the reply model for each guild packet type. The mapping also covers
 * Guild_Has_Apply, Guild_Apply_Succ, Guild_Be_Kick and Guild_Be_Disband, which no method here
 * sends. Methods without arguments use the Send overload with no request object; the others set
 * one field per argument.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class GuildController : Controller
	{
		public GuildController() : base(true)
		{
		}
		
		/// <summary>
		/// A new model per call; anything not listed gives null.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Guild_Info:
				model = new model.GuildInfoModel();
				break;
			case mypacket.PacketType.Guild_Create:
				model = new model.GuildCreateModel();
				break;
			case mypacket.PacketType.Guild_Apply:
				model = new model.GuildApplyModel();
				break;
			case mypacket.PacketType.Guild_Has_Apply:
				model = new model.GuildHasApplyModel();
				break;
			case mypacket.PacketType.Guild_Apply_List:
				model = new model.GuildApplyListModel();
				break;
			case mypacket.PacketType.Guild_Deal_Apply:
				model = new model.GuildDealApplyModel();
				break;
			case mypacket.PacketType.Guild_Apply_Succ:
				model = new model.GuildApplySuccModel();
				break;
			case mypacket.PacketType.Guild_Kick:
				model = new model.GuildKickModel();
				break;
			case mypacket.PacketType.Guild_Be_Kick:
				model = new model.GuildBeKickModel();
				break;
			case mypacket.PacketType.Guild_Disband:
				model = new model.GuildDisbandModel();
				break;
			case mypacket.PacketType.Guild_Be_Disband:
				model = new model.GuildBeDisbandModel();
				break;
			case mypacket.PacketType.Guild_Leave:
				model = new model.GuildLeaveModel();
				break;
			case mypacket.PacketType.Guild_Change_Notice:
				model = new model.GuildChangeNoticeModel();
				break;
			case mypacket.PacketType.Guild_List:
				model = new model.GuildListModel();
				break;
			case mypacket.PacketType.Guild_Search:
				model = new model.GuildSearchModel();
				break;
			case mypacket.PacketType.Guild_Member_List:
				model = new model.GuildMemberListModel();
				break;
			case mypacket.PacketType.Guild_Event_List:
				model = new model.GuildEventListModel();
				break;
			case mypacket.PacketType.Guild_Change_Auto_Deal:
				model = new model.GuildChangeAutoDealModel();
				break;
			case mypacket.PacketType.Guild_Change_Level_Limit:
				model = new model.GuildChangeLevelLimitModel();
				break;
			case mypacket.PacketType.Guild_Sign:
				model = new model.GuildSignModel();
				break;
			case mypacket.PacketType.Guild_Change_Player_Msg:
				model = new model.GuildChangePlayerMessageModel();
				break;
			case mypacket.PacketType.Guild_Change_Master:
				model = new model.GuildChangeMasterModel();
				break;
			case mypacket.PacketType.Guild_Sign_State:
				model = new model.GuildSignStateModel();
				break;
			case mypacket.PacketType.Guild_Change_Icon:
				model = new model.GuildChangeIconModel();
				break;
			}
			return model;
		}
		
		public void getGuildInfo()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Info, true);
		}
		
		/// <summary>
		/// All three arguments are sent as given; icon is a number, while guild_name and notice are
		/// plain strings.
		/// </summary>
		public void createGuild(string guild_name, int icon, string notice)
		{
			proto.m_guild_create_tos request = new proto.m_guild_create_tos();
			request.guild_name = guild_name;
			request.icon = icon;
			request.notice = notice;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Create, request, true);
		}
		
		/// <summary>
		/// joinGuild sends Guild_Apply, so its reply is handled by GuildApplyModel.
		/// </summary>
		public void joinGuild(int guild_id)
		{
			proto.m_guild_apply_tos request = new proto.m_guild_apply_tos();
			request.guild_id = guild_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Apply, request, true);
		}
		
		/// <summary>
		/// This asks for Guild_Apply_List, not Guild_Member_List, which getMemberList sends.
		/// </summary>
		public void getJoinMemberList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Apply_List, true);
		}
		
		/// <summary>
		/// deal_res is sent as given, with no check of its value.
		/// </summary>
		public void dealApply(int deal_res, int player_id)
		{
			proto.m_guild_deal_apply_tos request = new proto.m_guild_deal_apply_tos();
			request.player_id = player_id;
			request.deal_res = deal_res;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Deal_Apply, request, true);
		}
		
		public void kickGuild(int player_id)
		{
			proto.m_guild_kick_tos request = new proto.m_guild_kick_tos();
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Kick, request, true);
		}
		
		public void disbandGuild()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Disband, true);
		}
		
		public void leaveGuild()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Leave, true);
		}
		
		public void changeNotice(string notice)
		{
			proto.m_guild_change_notice_tos request = new proto.m_guild_change_notice_tos();
			request.notice = notice;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Change_Notice, request, true);
		}
		
		public void getGuildList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_List, true);
		}
		
		public void searchGuild(string search_str)
		{
			// search_str is sent unchanged, with no trimming or empty check here.
			proto.m_guild_search_tos request = new proto.m_guild_search_tos();
			request.search_str = search_str;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Search, request, true);
		}
		
		public void getMemberList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Member_List, true);
		}
		
		public void getEventList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Event_List, true);
		}
		
		/// <summary>
		/// auto_deal, and level_limit in the next method, are sent as given with no range check.
		/// </summary>
		public void changeAutoDeal(int auto_deal)
		{
			proto.m_guild_change_auto_deal_tos request = new proto.m_guild_change_auto_deal_tos();
			request.auto_deal = auto_deal;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Change_Auto_Deal, request, true);
		}
		
		public void changeLevelLimit(int level_limit)
		{
			proto.m_guild_change_level_limit_tos request = new proto.m_guild_change_level_limit_tos();
			request.level_limit = level_limit;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Change_Level_Limit, request, true);
		}
		
		public void guildSign()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Sign, true);
		}
		
		/// <summary>
		/// Sign-in and its state query use separate packet types, and neither carries data.
		/// </summary>
		public void signState()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Sign_State, true);
		}
		
		public void changePlayerMsg(string msg)
		{
			// msg is sent as given; the reply is handled by GuildChangePlayerMessageModel.
			proto.m_guild_change_player_msg_tos request = new proto.m_guild_change_player_msg_tos();
			request.msg = msg;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Change_Player_Msg, request, true);
		}
		
		public void changeMaster(int player_id)
		{
			proto.m_guild_change_master_tos request = new proto.m_guild_change_master_tos();
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Change_Master, request, true);
		}
		
		/// <summary>
		/// Sends only the new icon number, in the same kind of field that createGuild sets.
		/// </summary>
		public void changeIcon(int icon)
		{
			proto.m_guild_change_icon_tos request = new proto.m_guild_change_icon_tos();
			request.icon = icon;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Guild_Change_Icon, request, true);
		}
	}
}
