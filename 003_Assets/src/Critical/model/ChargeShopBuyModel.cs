/*
 * Handles the reply to buying from the charge shop. setData deserializes it, builds a player-info
 * model from the first player entry if there is one, and stores the new buy counts with
 * MyChargeManager. Update queues the player model, then either refreshes the charge screen on top
 * of the current layer or shows the server notice for the failed result.
 */
using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	public class ChargeShopBuyModel:Model
	{
		private proto.m_player_charge_shop_buy_toc message;
		private GetPlayerInfoModel playerModel;
		
		public ChargeShopBuyModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_charge_shop_buy_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(11014, message,2);

			if(message.player.Count>0)
			{
				DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.CHARGE ,message.player[0]);
				playerModel=new GetPlayerInfoModel();
				playerModel.setData(message.player[0]);
			}
			// Buy counts are stored whatever the result is, so the shop list follows the server
			// even after a failed purchase.
			mySingleton<MyChargeManager>.Instance.UpdateChargeShopList(message.buy_times);
		}
		
		public override bool Update()
		{
			// Here the null test stands in for the Count check used in setData, since playerModel
			// is only set when a player entry exists.
			if(playerModel!=null)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
			}
			if(message.result==1)
			{
				if(mySingleton<MyUIManager>.Instance.UI_Control!=null
				   && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
				{
					UICharge charge=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UICharge;
					if(charge!=null)
					{
						charge.Refresh();
					}
				}
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
}
