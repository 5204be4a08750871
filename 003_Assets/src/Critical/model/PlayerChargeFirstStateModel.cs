using System;
using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Stores the first-charge state from the server in MyChargeManager. Update refreshes the
	/// rank-activity first-charge view and the charge screen if they are open, then queues the
	/// first-charge track points.
	/// </summary>
	public class PlayerChargeFirstStateModel:Model
	{
		private proto.m_player_charge_first_state_toc message;
		
		public PlayerChargeFirstStateModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_charge_first_state_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			myDebug.ProtoLog(11018, message,2);
			
			// The raw state number becomes a FirstChargeStateDef without any range check, so
			// undefined numbers are stored as they are.
			mySingleton<MyChargeManager>.Instance.FirstChargeState=(MyChargeManager.FirstChargeStateDef)Enum.ToObject(typeof(MyChargeManager.FirstChargeStateDef),message.state);
		}
		
		public override bool Update()
		{
			if(mySingleton<MyUIManager>.Instance.UI_Control!=null)
			{
				// GetUIByName finds the screen anywhere in the current layer, not just on top.
				// Each lookup may return null.
				UIRankActivity uiRank=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) as UIRankActivity;
				if(uiRank!=null && uiRank.First!=null)
				{
					uiRank.First.Refresh();
				}
				
				UICharge uiCharge=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_Charge) as UICharge;
				if(uiCharge!=null)
				{
					uiCharge.Refresh();
				}
			}
			
			// Track points are queued even when UI_Control is null and no screen was refreshed.
			mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.FirstCharge);
			mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.FirstChargeButton);
			return false;
		}
	}
}
