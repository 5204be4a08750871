using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Handles the reply to buying energy. On success, setData queues a player-info update from the
	/// first player entry and requests fresh energy details. On failure it shows the server notice.
	/// Update does nothing.
	/// </summary>
	public class PlayerBuyEnergyModel:Model
	{
		public PlayerBuyEnergyModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			proto.m_player_buy_power_toc proto=new proto.m_player_buy_power_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, proto, proto.GetType());
			myDebug.ProtoLog(11007, proto, 2);
			if(proto.result==1)
			{
				DC_MONEY_TYPE.DCStatLost("购买体力", proto.player[0]);

				GetPlayerInfoModel infoModel=new GetPlayerInfoModel();
				infoModel.setData(proto.player[0]);
				mySingleton<MyModelManager>.Instance.AddModel(infoModel);
				
				// Requests the energy details after the purchase, since this reply carries the
				// player snapshot rather than the energy buy count and refresh time.
				mySingleton<MyNetManager>.Instance.playerController.GetEnergyInfo();

			}
			else 
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(proto.result));
			}
		}
		
		public override bool Update()
		{			
			return false;
		}
	}
}
