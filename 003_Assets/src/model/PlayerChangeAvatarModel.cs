/*
 * Handles the reply to changing the avatar. On success, setData queues a player-info update from
 * the first player entry so the new avatar reaches PlayerInfo and the UI. On failure, Update shows
 * the server notice.
 */
using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	public class PlayerChangeAvatarModel:Model
	{
		private proto.m_player_change_avatar_toc message;

		public PlayerChangeAvatarModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_change_avatar_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			myDebug.ProtoLog(11005, message, 2);
			if(message.result==1)
			{
				GetPlayerInfoModel infoModel=new GetPlayerInfoModel();
				// Only the first player entry is used. The head value reaches PlayerInfo through
				// GetPlayerInfoModel.setData.
				infoModel.setData(message.player[0]);
				mySingleton<MyModelManager>.Instance.AddModel(infoModel);
			}
		}
		
		public override bool Update()
		{
			if(message.result!=1)
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
}
