using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Handles the reply to renaming. On success, setData queues a player-info update from the
	/// first player entry. Update closes or resets the rename dialog and shows the server notice
	/// for a failure.
	/// </summary>
	public class PlayerChangeNameModel:Model
	{
		private proto.m_player_change_name_toc message;

		public PlayerChangeNameModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_change_name_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			myDebug.ProtoLog(11004, message, 2);
			
			if(message.result==1)
			{
				DC_MONEY_TYPE.DCStatLost("战队更名", message.player[0]);

				GetPlayerInfoModel infoModel=new GetPlayerInfoModel();
				infoModel.setData(message.player[0]);
				mySingleton<MyModelManager>.Instance.AddModel(infoModel);
			}
		}
		
		public override bool Update()
		{
			// The dialog is handled only if it is the top UI. The failure notice below is shown
			// either way.
			UIChangeName ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChangeName;
			if(ui!=null)
			{
				if(message.result==1)
				{
					// On success the dialog closes, and the mask and main menu are updated after a
					// delay. On failure it is re-initialized so the player can try again.
					ui.Close();
					mySingleton<MyUIManager>.Instance.DelayUpdateMaskAndMainMenu();
				}
				else 
				{
					ui.Init();
				}
			}
			if(message.result!=1)
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
}
