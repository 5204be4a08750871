/*
 * Applies an unequip reply. On success, setData updates the first hero in hero_new and adds each
 * changed equipment item to the goods manager; it starts the equipment check whatever the result.
 * On success, Update closes the equipment list panel if it is on top and refreshes the visible
 * hero and goods panels.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class HeroEquipOffModel:Model
	{
		private int result;
		public HeroEquipOffModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_hero_unequip_toc message = new proto.m_hero_unequip_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_hero_unequip_toc));	
			myDebug.ProtoLog(12005,message);		
			
			
			result = message.result;
			if(message.result == 1)
			{
				mySingleton<MyHeroManager>.Instance.UpdateHero(message.hero_new[0]);
				
				foreach(proto.p_goods_goods_info goods in message.equip_change)
				{
					MyGoodsManager.Instance.Add(goods);
				}
			}
			
			MyGoodsManager.Instance.StartCheckEquips();
		}
		
		public override bool Update()
		{
			if(result != 1)
			{
				return false;
			}				

			UIBase uiBase = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
			if(uiBase.Name == UIConfig.ui_HeroEquipList)
			{// 关闭穿戴界面
				uiBase.Close();
			}
			
			foreach(UIBase uiView in mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIList())
			{
				// The checks are exclusive, so a panel implementing both interfaces is refreshed
				// only as a hero module. Hidden panels are skipped.
				if(!uiView.IsShow)
				{
				}
				else if(uiView is IHeroModule)
				{
					(uiView as IHeroModule).UpdateHeroModule();
				}
				else if(uiView is IGoodsModule)
				{
					(uiView as IGoodsModule).UpdateGoodsModule();
				}
				else
				{
				}
			}
			return false;
		}
	}
}
