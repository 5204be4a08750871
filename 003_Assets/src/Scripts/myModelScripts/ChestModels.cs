/*
 * Handles treasure-box replies: one model loads the whole box list and the other applies a single
 * draw. For the list, the chest manager is filled in setData, and Update redraws the chest panel
 * only when it is on top. For a draw, setData updates that box, logs the spend and builds a
 * player-info model from the changed player record. Update then hands that model to the model
 * manager and shows the draw result.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using proto;

namespace model
{
	/// <summary>
	/// 宝箱抽奖列表信息
	/// </summary>
	public class ChestInfoModel : Model
	{
		public ChestInfoModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			m_goods_treasurebox_info_toc message = new m_goods_treasurebox_info_toc();
			
			message = (m_goods_treasurebox_info_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());

			
			myDebug.ProtoLog(ProtoType.m_goods_treasurebox_info_toc, message,2);
			
			// The full box list from the reply is handed to the chest manager in one call.
			mySingleton<MyChestManager>.Instance.InitChestInfo(message.box_list);
		}
		
		public override bool Update()
		{
			UIChest ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChest;
			if(ui!=null)
			{
				ui.UpdateChests();
			}
			return false;
		}
		
	}
	
	/// <summary>
	/// 宝箱抽奖
	/// </summary>
	public class ChestDrawModel : Model
	{
		private m_goods_treasurebox_open_toc message;
		private GetPlayerInfoModel playerModel;
		public ChestDrawModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_goods_treasurebox_open_toc();
			
			message = (m_goods_treasurebox_open_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());

			
			myDebug.ProtoLog(ProtoType.m_goods_treasurebox_open_toc, message,2);
			
			// Only result 1 reads box_info[0] and player_change[0]. For any other code,
			// playerModel stays null, and Update shows the server notice for that code.
			if(message.result == 1)
			{
				mySingleton<MyChestManager>.Instance.SetChestInfo(message.box_info[0]);
				// The spend note is built from box_id and times. For example, box 3 drawn 10 times
				// gives a note with 3 and 10, logged against the first changed player record.
				string note = string.Format("宝箱{0}抽取{1}次",message.box_id,message.times);
				DC_MONEY_TYPE.DCStatLost(note,message.player_change[0]);
				
				playerModel = new GetPlayerInfoModel();
				playerModel.setData(message.player_change[0]);
			}
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
				UIChestOpen ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChestOpen;
				// A result panel already on top is reused; otherwise one is opened through ShowUI
				// and cast.
				if(ui==null)
				{
					ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChestOpen) as UIChestOpen;
				}
				ui.SetChestResult(message);
				
				UIChest chestUI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIChest;
				if(chestUI!=null)
				{
					chestUI.UpdateChests();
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
