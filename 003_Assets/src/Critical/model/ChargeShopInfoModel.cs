/*
 * Applies the charge-shop buy counts sent by the server in setData, and in Update refreshes the
 * charge screen, but only when that screen is the top UI of the current layer.
 */
using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	public class ChargeShopInfoModel:Model
	{
		private proto.m_player_charge_shop_buy_times_toc message;
		public ChargeShopInfoModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_charge_shop_buy_times_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(11013, message,2);
			mySingleton<MyChargeManager>.Instance.UpdateChargeShopList(message.buy_times);
		}
		
		public override bool Update()
		{
			// Both UI_Control and CurrentLayer may be null, for example before any layer exists.
			// Each is checked before GetTop is called.
			if(mySingleton<MyUIManager>.Instance.UI_Control!=null
			   && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
			{
				UICharge charge=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UICharge;
				if(charge!=null)
				{
					charge.Refresh();
				}
			}
			return false;
		}
	}
}
