using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Applies the energy details sent by the server: buy count, last refresh time and current and
	/// maximum energy. It restarts the energy timer and queues a player-info model so the player UI
	/// redraws.
	/// </summary>
	public class PlayerEnergyInfoModel:Model
	{
		public PlayerEnergyInfoModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			proto.m_player_power_info_toc proto=new proto.m_player_power_info_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, proto, proto.GetType());
			myDebug.ProtoLog(11006, proto, 2);

			MyEnergyManager.Instance.buy_times=proto.times;
			MyEnergyManager.Instance.last_refresh_time=proto.power_last_refresh_time;
			// Runs after last_refresh_time is set, so the timer starts from the new value.
			MyEnergyManager.Instance.UpdateEnergyTimer();
			mySingleton<PlayerInfo>.Instance.energy=proto.power;
			mySingleton<PlayerInfo>.Instance.energy_max=proto.power_max;

			// This model gets no setData call, so its level-up snapshot and VIP flag stay at their
			// defaults. Its Update only refreshes the player-related UI, or starts loading when
			// scene 0 is active.
			mySingleton<MyModelManager>.Instance.AddModel(new GetPlayerInfoModel());
			
		}
		
		public override bool Update()
		{			
			return false;
		}
	}
}
