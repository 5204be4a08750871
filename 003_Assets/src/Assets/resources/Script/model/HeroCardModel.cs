/*
 * Applies the result of using a hero card to the card panel. On success, setData updates the first
 * changed hero in the hero manager right away. Update then shows either that hero or the hero
 * stones given instead. It does so only while the card panel is on top and still showing the card
 * the reply refers to.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class HeroCardModel : Model 
	{
		private proto.m_hero_use_card_toc message;
		private HeroInfo heroInfo;
		public HeroCardModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			message = new proto.m_hero_use_card_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_hero_use_card_toc));	
			myDebug.ProtoLog(12007,message);	
			
			if(message.result == 1 && message.hero_change.Count > 0)
			{
				heroInfo = mySingleton<MyHeroManager>.Instance.UpdateHero(message.hero_change[0]);
			}
		}
		
		public override bool Update()
		{
			UICardAcquired cardAcquired = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UICardAcquired;
			
			if(cardAcquired == null)
			{
				myDebug.LogError("英雄卡错误", "None");
				return false;
			}
			
			if(message.result == 1)
			{
				// The reply matches the shown card either by goods id or, for a card whose id is
				// 0, by card type id.
				if(cardAcquired.Current != null 
				    && (cardAcquired.Current.Id == message.goods_id 
				    || (cardAcquired.Current.Id == 0 && message.card_goods_tid == cardAcquired.Current.TypeId)))
				{			
					if(message.goods_id > 0)
					{				
						MyGoodsManager.Instance.ChangeGoodsNumber(message.goods_id,0);
					}
					if(message.hero_change.Count > 0)
					{
						cardAcquired.ShowHero(heroInfo.heroConfig);
					}
					else
					{
						cardAcquired.ShowHeroStones(message.goods_tid,message.goods_num);
					}
				}
				else
				{
					myDebug.LogError("card panel error", "None");
				}
			}
			else
			{
				cardAcquired.SetCardUsed(false);
			}
			
			return false;
		}
	}
}
