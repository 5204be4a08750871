/*
 * Sends chat requests (send message, open and close channels, get, add and cancel blacklist) and
 * makes the model for each chat packet type. These include the notice, received-message and
 * new-message types, which no method here sends.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class ChatController : Controller
	{
		public ChatController() : base(true)
		{
		}
		
		/// <summary>
		/// Any packet type outside chat gives null.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Chat_Notice:
				model = new model.SystemNoticeModel();
				break;
			case mypacket.PacketType.Chat_GMNotice:
				model = new model.GMNoticeModel();
				break;
			case mypacket.PacketType.Chat_SendMsg:
				model = new model.ChatSendMsgModel();
				break;
			case mypacket.PacketType.Chat_RecvMsg:
				model = new model.ChatRecvMsgModel();
				break;
			case mypacket.PacketType.Chat_OpenChannels:
				model = new model.ChatOpenChannelsModel();
				break;
			case mypacket.PacketType.Chat_CloseChannels:
				model = new model.ChatCloseChannelsModel();
				break;
			case mypacket.PacketType.Chat_NewMsgNotice:
				model = new model.ChatNewMsgNoticeModel();
				break;
			case mypacket.PacketType.Chat_GetBlacklist:
				model = new model.ChatGetBlacklistModel();
				break;
			case mypacket.PacketType.Chat_AddBlacklist:
				model = new model.ChatAddBlacklistModel();
				break;
			case mypacket.PacketType.Chat_CancelBlacklist:
				model = new model.ChatCancelBlacklistModel();
				break;
			}
			return model;
		}
		
		public void SendChatMessage(ChatChannel channel, int player_id, string content)
		{
			proto.m_chat_chat_tos request = new proto.m_chat_chat_tos();
			// The ChatChannel enum goes out as its int value.
			request.channel = (int)channel;
			request.player_id = player_id;
			request.content = content;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chat_SendMsg, request, true);
		}
		
		//打开聊天: 从已收到的最后一条消息开始取
		public void OpenChannels()
		{
			proto.m_chat_channel_open_tos request = new proto.m_chat_channel_open_tos();
			// The start id is read from MyChatManager when the request is built.
			request.msg_id_start = mySingleton<MyChatManager>.Instance.Chat_MsgID;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chat_OpenChannels, request, true);
		}
		
		public void CloseChannels()
		{
			// Closing takes no data and uses a different packet type from OpenChannels.
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chat_CloseChannels, true);
		}
		
		public void GetChatBlacklist()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chat_GetBlacklist, true);
		}
		
		public void AddChatBlacklist(int player_id)
		{
			// Adding and cancelling use separate message types, each carrying only player_id.
			proto.m_chat_black_list_set_tos request = new proto.m_chat_black_list_set_tos();
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chat_AddBlacklist, request, true);
		}
		
		public void CancelChatBlacklist(int player_id)
		{
			proto.m_chat_black_list_cancel_tos request = new proto.m_chat_black_list_cancel_tos();
			request.player_id = player_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chat_CancelBlacklist, request, true);
		}
	}
}
