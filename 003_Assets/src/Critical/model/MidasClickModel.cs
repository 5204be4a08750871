using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Handles the reply to using the gold hand. On success, setData stores the new use counts and
	/// builds a player-info model from the first player change. On failure it shows the server
	/// notice straight away. Update queues the player model and, when the Midas screen is on top,
	/// refreshes it and plays the gain effect.
	/// </summary>
	public class MidasClickModel:Model
	{
		private GetPlayerInfoModel playerModel;
		private proto.m_player_gold_hand_toc message;
		
		public MidasClickModel () 
		{
			
		}
		
		public override void setData (MemoryStream stream)
		{
			proto.m_player_gold_hand_toc proto=new proto.m_player_gold_hand_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, proto, proto.GetType());
			myDebug.ProtoLog(11003, proto, 2);
			message=proto;
			if(proto.result==1)
			{
				mySingleton<MyMidasManager>.Instance.midas_max_times=proto.max_times;
				mySingleton<MyMidasManager>.Instance.midas_times=proto.times;
				// The same player change is passed to both DCStatLost and DCStatGain, since one
				// use both spends and earns.
				if(proto.player_change.Count>0)
				{
					DC_MONEY_TYPE.DCStatLost("点金手",proto.player_change[0]);
					DC_MONEY_TYPE.DCStatGain("点金手", proto.player_change[0]);

					// playerModel.setData already writes the new level into PlayerInfo here.
					// Update therefore computes the effect from the post-reply level.
					playerModel=new GetPlayerInfoModel();
					playerModel.setData(proto.player_change[0]);
				}
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(proto.result));
			}
		}
		
		public override bool Update()
		{
			if(playerModel!=null)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
			}
			if(message.result==1)
			{
				// The effect amount is the per-level coin times the crit multiplier. For example,
				// 100 coins with crit 2 shows 200.
				UIBase ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
				if(ui.Name==UIConfig.ui_Midas)
				{
					(ui as UIMidas).UpdateMidasInfo();
					(ui as UIMidas).ShowMidasEffect(mySingleton<MyMidasManager>.Instance.GetMidasCoin(mySingleton<PlayerInfo>.Instance.level)*message.crit,
					                                message.crit);

				}
			}
			
			return false;
		}
	}
}
