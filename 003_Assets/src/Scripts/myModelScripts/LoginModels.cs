/*
 * Handles two login replies, and does all of its work in setData; both Update methods do nothing.
 * The auth reply stores the account identity fields in UserInfo and sets the network manager's
 * auth flag. The account-check reply then either resends after a reconnect or starts a first login
 * by requesting player info and reporting the account to the DCAccount analytics calls.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
	public class CheckCountModel : Model
	{
		public CheckCountModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			m_account_check_toc message = new m_account_check_toc();
			
			message = (m_account_check_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			if(message.result == 1)
			{
				
				// isLogin separates a reconnect, which resends through the network manager, from a
				// first login.
				if(mySingleton<MyNetManager>.Instance.isLogin)
				{
					mySingleton<MyNetManager>.Instance.ReconnectSend();
				}
				else
				{
					mySingleton<MyNetManager>.Instance.playerController.GetPlayerInfo();
					DCAccount.login(mySingleton<UserInfo>.Instance.accid);
					DCAccount.setAccountType(DCAccountType.DC_Registered);
					// The reported server name is the server id followed by the suffix "服".
					DCAccount.setGameServer(mySingleton<UserInfo>.Instance.server_id+"服");
				}
				
			}
			else
			{
				// A failure is shown through the system text key "error_" plus the code, for
				// example code 5 gives "error_5", rather than through GetServerNotice.
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show( mySingleton<MyLanguageManager>.Instance.GetSysText("error_"+message.result));
			}
		}
		
		public override bool Update()
		{
			return false;
		}
	}
	
	public class AuthAccountModel : Model
	{
		public AuthAccountModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			m_account_auth_toc message = new m_account_auth_toc();
			
			message = (m_account_auth_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_account_auth_toc, message,2);
			
			if(message.result == 1)
			{
				// Each identity field is copied into UserInfo before isAuth is set.
				mySingleton<UserInfo>.Instance.accid = message.accid;
				mySingleton<UserInfo>.Instance.uuid = message.uuid;
				mySingleton<UserInfo>.Instance.safecode = message.safecode;
				mySingleton<UserInfo>.Instance.timestamp = message.timestamp;
				mySingleton<UserInfo>.Instance.zoneId = message.zone_id;
				mySingleton<MyNetManager>.Instance.isAuth = true;
				
				
			}
			else
			{
				// A failed auth shows a fixed message and leaves isAuth and UserInfo unchanged.
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show("登录验证失败，请重新打开游戏登录");
			}
		}
		
		public override bool Update()
		{
			return false;
		}
	}
}
