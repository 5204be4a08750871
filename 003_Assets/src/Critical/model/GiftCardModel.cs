using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Handles the reply to redeeming a gift card. On success, Update turns the returned goods list
	/// into award arrays, shows the award panel, reloads the goods list and queues a player-info
	/// update. On failure it shows the server notice.
	/// </summary>
	public class GiftCardModel:Model
	{
		private proto.m_player_gift_card_toc message;

		public GiftCardModel () 
		{

		}

		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_gift_card_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(11020, message,2);
		}
		
		public override bool Update()
		{
			if(message.result==1)
			{
				// nums and ids are parallel arrays. Index i holds the count and the item id of the
				// same goods entry. An empty list gives empty arrays and still opens the panel.
				int[] nums=new int[message.goods_type_list.Count];  
				int[] ids=new int[message.goods_type_list.Count];
				for(int i=0; i < message.goods_type_list.Count;i++)
				{
					nums[i]=message.goods_type_list[i].num;
					ids[i]=message.goods_type_list[i].goods_tid;
				}
				AwardData awardData=new AwardData(){goods_num=nums, goods_tid=ids};

				UIAwardPanel panel=mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
				panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("charge_gift_get"));
				panel.SetAwards(awardData);
				
				mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList();
				// A player update is queued only when exactly one player_change entry came back.
				// Zero or several entries are skipped.
				if(message.player_change.Count==1){
					GetPlayerInfoModel modelInfo=new GetPlayerInfoModel();
					modelInfo.setData(message.player_change[0]);
					mySingleton<MyModelManager>.Instance.AddModel(modelInfo);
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
