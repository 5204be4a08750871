/*
 * Turns chat replies from the server into client state and screen updates. Each setData
 * deserializes one proto message with the network manager's serializer, logs it and writes its
 * contents into the chat manager. The later Update call then refreshes a panel only if that panel
 * is on top of the current UI layer. setData has to run before Update, because Update relies on
 * the state setData wrote. The channel-open model does not refresh any UI itself; it hands a new
 * ChatUpdateModel to the model manager.
 */
using UnityEngine;
using proto;
using ProtoBuf;
using System.IO;

namespace model
{
	/// <summary>
	/// 聊天频道开启信息
	/// </summary>
	public class ChatOpenChannelsModel : Model
	{
		/// <summary>
		/// Holds the decoded reply from setData. Update on this model does not read it.
		/// </summary>
		private m_chat_channel_open_toc message;
		public ChatOpenChannelsModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_chat_channel_open_toc();
			
			// The fresh instance and its type are passed to Deserialize, and the returned object
			// replaces that placeholder.
			message = (m_chat_channel_open_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_chat_channel_open_toc, message,2);
			
			//设置数据
			mySingleton<MyChatManager>.Instance.SetChatTimes(message.channel_times);
			mySingleton<MyChatManager>.Instance.PushMessages(message.msg);
		}
		public override bool Update()
		{
			// Chat UI work is left to a separate ChatUpdateModel, which goes through the model
			// manager like any server-driven model.
			mySingleton<MyModelManager>.Instance.AddModel(new ChatUpdateModel());
			return false;
		}
	}
	
	/// <summary>
	/// 聊天频道关闭信息
	/// </summary>
	public class ChatCloseChannelsModel : Model
	{
		private m_chat_channel_close_toc message;
		public ChatCloseChannelsModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_chat_channel_close_toc();
			
			// Besides the log call, this close reply is only decoded and kept; no chat manager
			// state is changed.
			message = (m_chat_channel_close_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_chat_channel_close_toc, message,2);
		}
		public override bool Update()
		{
			return false;
		}
	}
	
	/// <summary>
	/// 聊天新消息提醒
	/// </summary>
	public class ChatNewMsgNoticeModel : Model
	{
		private m_chat_has_new_toc message;
		public ChatNewMsgNoticeModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_chat_has_new_toc();
			
			message = (m_chat_has_new_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_chat_has_new_toc, message,2);
			
		}
		public override bool Update()
		{
			// When the loaded scene index is 1, the new-message flag is left as it is. In any
			// other scene it is raised.
			if (Application.loadedLevel == 1)
				return false;
			mySingleton<MyChatManager>.Instance.SetNewMessage(true);
			return false;
		}
	}
	
	/// <summary>
	/// 聊天黑名单玩家列表信息
	/// </summary>
	public class ChatGetBlacklistModel : Model
	{
		private m_chat_black_list_get_toc message;
		public ChatGetBlacklistModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_chat_black_list_get_toc();
			
			message = (m_chat_black_list_get_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_chat_black_list_get_toc, message,2);
			
			//设置数据
			mySingleton<MyChatManager>.Instance.SetBlacklist(message.player_list);
		}
		public override bool Update()
		{
			// Only a blacklist panel that is currently on top is redrawn. If another panel covers
			// it, the chat manager still holds the new list, but nothing is redrawn here.
			UIChatBlacklist ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChatBlacklist;
			if(ui!=null)
			{
				ui.SetBlacklist();
			}
			return false;
		}
	}
	
	/// <summary>
	/// 添加黑名单成功
	/// </summary>
	public class ChatAddBlacklistModel : Model
	{
		private m_chat_black_list_set_toc message;
		public ChatAddBlacklistModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_chat_black_list_set_toc();
			
			message = (m_chat_black_list_set_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_chat_black_list_set_toc, message,2);
			
			//设置数据
			if(message.chat_player.Count > 0)
			{
				mySingleton<MyChatManager>.Instance.AddBlacklist(message.chat_player[0]);
			}
		}
		public override bool Update()
		{
			// A chat popup on top is closed first.
			UIChatPop popUI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChatPop;
			if(popUI!=null)
			{
				popUI.Close();
			}
			// The top is read again after the popup is closed, so this check sees whatever is on
			// top at that point.
			UIChatBlacklist ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChatBlacklist;
			if(ui!=null)
			{
				ui.SetBlacklist();
			}
			return false;
		}
	}
	
	/// <summary>
	/// 取消黑名单成功
	/// </summary>
	public class ChatCancelBlacklistModel : Model
	{
		private m_chat_black_list_cancel_toc message;
		public ChatCancelBlacklistModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_chat_black_list_cancel_toc();
			
			message = (m_chat_black_list_cancel_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_chat_black_list_cancel_toc, message,2);
			
			//设置数据
			mySingleton<MyChatManager>.Instance.RemoveBlacklist(message.player_id);
		}
		public override bool Update()
		{
			UIChatBlacklist ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChatBlacklist;
			if(ui!=null)
			{
				ui.SetBlacklist();
			}
			return false;
		}
	}
}
