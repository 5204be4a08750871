/*
 * Applies a hero star upgrade reply. On success, setData changes the count of the first goods
 * entry and replaces the hero's data while keeping the old copy. It also marks the hero and
 * equipment dirty and hands any player change to a separate player model. Update shows the upgrade
 * effect on the heroes panel and refreshes the top panel. Failures show the server notice.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class HeroUpgradeStarModel:Model
	{
		private proto.p_hero last_hero_info;
		private proto.p_hero current_hero_info;
		private HeroInfo heroInfo;
		private int result;
		private GetPlayerInfoModel playerModel;
		public HeroUpgradeStarModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_hero_upgrade_star_toc message = new proto.m_hero_upgrade_star_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_hero_upgrade_star_toc));	
			myDebug.ProtoLog(12006,message);		
		
			result = message.result;
			if(message.result == 1)
			{				
				if(message.goods_change.Count > 0)
				{
					MyGoodsManager.Instance.ChangeGoodsNumber(message.goods_change[0].goods_id ,message.goods_change[0].num);
				}
				
				if(message.hero_change.Count > 0)
				{
					heroInfo =  mySingleton<MyHeroManager>.Instance.getHeroInfo(message.hero_change[0].id);
					
					// The previous data is captured before the replacement so that Update can pass
					// both the old and the new state to the upgrade effect.
					last_hero_info = heroInfo.heroData;
					heroInfo.heroData = message.hero_change[0];
					current_hero_info = heroInfo.heroData;
					
					heroInfo.SetHeroDirty();
					heroInfo.SetEquipDirty();
				}
				
				if(message.player_change.Count > 0)
				{
					DC_MONEY_TYPE.DCStatLost("英雄升星",message.player_change[0]);
					
					proto.p_player player = message.player_change[0];
					playerModel=new GetPlayerInfoModel();
					playerModel.setData(player);
					mySingleton<MyModelManager>.Instance.AddModel(playerModel, false);	
				}
			}
		}
		
		public override bool Update()
		{
			if(result != 1)
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(result));
				return false;
			}
			
			UIBase uiBase = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
			if(uiBase.Name == UIConfig.ui_Heroes)
			{
				(uiBase as UIHeroes).ShowUpgradeEffect(heroInfo, last_hero_info, current_hero_info);
			}
			
			// The top panel is fetched again after the upgrade effect call. Here a panel
			// implementing both interfaces gets both refreshes, unlike in the equipment models.
			UIBase uiBase2 = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
			if(uiBase2.IsShow)
			{
				if(uiBase2 is IHeroModule)
				{
					(uiBase2 as IHeroModule).UpdateHeroModule();	
				}
				if(uiBase2 is IGoodsModule)
				{
					(uiBase2 as IGoodsModule).UpdateGoodsModule();	
				}
			}
			return false;
		}
	}
}
