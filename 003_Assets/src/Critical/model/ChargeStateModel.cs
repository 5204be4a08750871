using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Stores the player's charge state with MyChargeManager and refreshes the charge screen when
	/// it is on top. The state arrives either as its own message in setData(stream) or as a
	/// t_charge_state handed in by another model.
	/// </summary>
	public class ChargeStateModel:Model
	{
		private proto.m_player_charge_state_toc message;
		public ChargeStateModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_charge_state_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(11014, message,2);
			// Calls the overload below, which the charge award models also call directly before
			// queuing this model.
			setData(message.charge_state);
		}
		
		public override bool Update()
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
			return false;
		}
		
		/// <summary>
		/// Used when this model is built without a stream. Update then runs the same top-of-layer
		/// refresh.
		/// </summary>
		public void setData(proto.t_charge_state t_charge_state)
		{
			mySingleton<MyChargeManager>.Instance.SetChargeState(t_charge_state);
		}
	}
}
