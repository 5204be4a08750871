/*
 * Applies goods replies for crafting, the full backpack list and equipment star upgrades. setData
 * decodes the reply, adjusts counts and equipment fields in the goods manager, updates heroes and
 * builds a GetPlayerInfoModel from the player data. Update shows results on the top panel through
 * the IGoodsModule and ICraftModule interfaces or the blacksmith panel. The upgrade model hands
 * its player model to the model manager during setData. The compose model does that in Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using UnityEngine;
using proto;

namespace model
{
	/// <summary>
	/// 物品合成
	/// </summary>
	public class GoodsComposeModel : Model
	{
		public GoodsComposeModel()
		{
			
		}
		private m_goods_compose_toc message;
		private GetPlayerInfoModel playerModel;
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_goods_compose_toc();
			
			message = (m_goods_compose_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_goods_compose_toc, message,2);
			
			if(message.result == 1)
			{
				DC_MONEY_TYPE.DCStatLost("物品合成",message.player_change[0]);
				
				// Any exception during the local count adjustment is swallowed. The backpack
				// request and the player model below still go ahead.
				try
				{
					ComposeConfig composeConfig = MyGoodsManager.Instance.GetComposeConfig(message.compose_id);
					
					if(composeConfig!=null)
					{
						// Collection i pairs with material_num[i]. The first node's count is set
						// to its current number minus the amount used, for example 10 held and 3
						// used gives 7.
						int len = composeConfig.collections.Length;
						for(int i=0;i<len;i++)
						{
							//调整材料数量
							GoodsNode material = composeConfig.collections[i].List.First.Value;
							MyGoodsManager.Instance.ChangeGoodsNumber(material.Id,material.Number - composeConfig.material_num[i]);
						}
					}
				}
				catch(Exception)
				{
					
				}
				// The backpack list is requested after the local adjustment.
				mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
				
				playerModel = new GetPlayerInfoModel();
				playerModel.setData(message.player_change[0]);
			}
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
				
				ComposeConfig composeConfig = MyGoodsManager.Instance.GetComposeConfig(message.compose_id);
				if(composeConfig!=null)
				{
					GoodsConfig goodsConfig = MyGoodsManager.Instance.GetGoodsConfig(composeConfig.goods_tid);
					// Only a HeroCard result hands on a HeroCardShowModel, built around a new
					// GoodsNode for the crafted goods id. Other goods types add nothing here.
					switch(goodsConfig.type)
					{
					case GoodsType.HeroCard:
						mySingleton<MyModelManager>.Instance.AddModel(new HeroCardShowModel(){HeroCardGoods = new GoodsNode().Init(message.goods_id,composeConfig.goods_tid,1,0,1,0,MyGoodsManager.Instance.GetGoodsConfig(composeConfig.goods_tid),-1)});
						break;
					}
				}
				
				// The same top panel is checked for both interfaces, so a panel implementing both
				// gets both calls.
				IGoodsModule goodsUI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as IGoodsModule;
				if(goodsUI!=null)
				{
					goodsUI.UpdateGoodsModule();
				}
				
				ICraftModule craftUI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as ICraftModule;
				if(craftUI!=null)
				{
					craftUI.SetComposeSucc(message);
				}
				
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
	
	/// <summary>
	/// 背包物品列表
	/// </summary>
	public class GoodsListModel : Model
	{
		public GoodsListModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			m_goods_get_goods_list_toc message = new m_goods_get_goods_list_toc();
			
			message = (m_goods_get_goods_list_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream,message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_goods_get_goods_list_toc, message,2);
			
			MyGoodsManager.Instance.Init(message.goods_list);
		}
		
		public override bool Update()
		{
			if(mySingleton<MyUIManager>.Instance.UI_Control!=null)
			{
				// Every panel in the current layer that implements IGoodsModule is refreshed.
				foreach(UIBase ui in mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIList())
				{
					if(ui is IGoodsModule)
					{
						(ui as IGoodsModule).UpdateGoodsModule();
					}
				}
			}
			return false;
		}
		
	}
	
	
	/// <summary>
	/// 装备升星
	/// </summary>
	public class EquipUpgradeModel : Model
	{
		private GetPlayerInfoModel playerModel;
		private m_goods_upgrade_star_toc message;
		
		public EquipUpgradeModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_goods_upgrade_star_toc();
			
			message = (m_goods_upgrade_star_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_goods_upgrade_star_toc, message,2);
			
			if(message.result == 1)
			{
				//刷新材料和装备
				foreach(p_goods_list p in message.goods_change)
				{
					// ChangeGoodsNumber is given the resulting count, as in the compose path,
					// where it gets current minus used.
					MyGoodsManager.Instance.ChangeGoodsNumber(p.goods_id,p.num);
				}
				GoodsNode equip = MyGoodsManager.Instance.Get(message.goods_id);
				// Equipment not found in the goods manager is skipped; only Exp and Star are
				// copied from the reply.
				if(equip!=null)
				{
					equip.Exp = message.exp;
					equip.Star = message.star;
					equip.SetBaseDirty();
				}
				if(message.hero_change.Count > 0)
				{
					p_hero hero = message.hero_change[0];
					mySingleton<MyHeroManager>.Instance.UpdateHero(hero);
				}
				
				if(message.player.Count > 0)
				{
					DC_MONEY_TYPE.DCStatLost("装备升星",message.player[0]);
					
					playerModel = new GetPlayerInfoModel();
					playerModel.setData(message.player[0]);
					// Unlike the other models, this player model is handed to the model manager
					// during setData itself.
					mySingleton<MyModelManager>.Instance.AddModel(playerModel);
				}
				
				// The equipment check starts only after all counts, equipment fields and hero
				// changes are applied.
				MyGoodsManager.Instance.StartCheckEquips();
			}
		}
		public override bool Update()
		{
			UIBase top = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
			// A blacksmith panel on top receives the whole reply. Any other top panel leads to the
			// result code being shown as a server notice.
			if(top.Name==UIConfig.ui_Blacksmith)
			{
				(top as UIBlacksmith).SetEquipUpgradeResult(message);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
}
