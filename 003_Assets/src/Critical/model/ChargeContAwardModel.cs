/*
 * Handles the server's reply to claiming a continuous-charge award. setData deserializes the reply
 * and, when a player entry is present, builds a player-info model from the first one. Update
 * queues that model and a charge-state model. A result of 1 then reloads the backpack and opens
 * the award panel with the goods from the continuous-charge config for message.id. Any other
 * result shows the matching server notice.
 */
using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	public class ChargeContAwardModel:Model
	{
		private proto.m_player_charge_cont_award_toc message;
		private GetPlayerInfoModel playerModel;
		public ChargeContAwardModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_charge_cont_award_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(11017, message,2);
			// The player list may be empty. playerModel is only built here, and Update guards its
			// use with the same Count test.
			if(message.player.Count>0)
			{
				DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.RECHARGE_CONT_REWARD,message.player[0]);
				playerModel=new GetPlayerInfoModel();
				playerModel.setData(message.player[0]);
			}
		}
		
		public override bool Update()
		{
			if(message.player.Count>0)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
			}
			if (message.charge_state.Count > 0)
			{
				ChargeStateModel stateModel = new ChargeStateModel();
				stateModel.setData(message.charge_state[0]);
				mySingleton<MyModelManager>.Instance.AddModel(stateModel);
			}
			if(message.result!=1)
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			else
			{
				mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
				ChargeContConfig config = mySingleton<MyChargeManager>.Instance.GetContConfig(message.id);
				if(config!=null)
				{
					AwardData awardData = new AwardData();
					// Copies of the config arrays are used so the panel never shares the config's
					// own arrays.
					awardData.goods_tid = (int[])config.goods_tid.Clone();
					awardData.goods_num = (int[])config.goods_num.Clone();
					UIAwardPanel panel=mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
					panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("charge_label_cont"));
					panel.SetAwards(awardData);
				}
			}
			// A missing config for message.id still leaves the backpack refresh requested but
			// shows no panel.
			return false;
		}
	}
}
