/*
 * Applies dungeon replies: entering a dungeon, finishing a battle, dungeon state, sweeps, count
 * resets, and chest state and opening. Each setData deserializes and logs one message and writes
 * its data into the battle, dungeon, hero and goods managers. Where the reply carries a player
 * record, setData also builds a GetPlayerInfoModel from it. Update runs afterwards: it opens or
 * refreshes panels, often those implementing IDungeonModule, and hands the prepared player model
 * to the model manager. DungeonChestOpenModel reuses DungeonChestStateModel through its list
 * overload, so chest state and the panel refresh share one path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using UnityEngine;
using proto;

namespace model
{
	/// <summary>
	/// 进入副本
	/// </summary>
	public class FirstDungeonModel : Model
	{
		public m_dungeon_enter_toc message;
		private GetPlayerInfoModel playerModel;
		public FirstDungeonModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_enter_toc();
			
			message = (m_dungeon_enter_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());

			myDebug.ProtoLog(ProtoType.m_dungeon_enter_toc, message,2);
			
			// Only result 1 prepares the battle. Any other code shows a server notice and leaves
			// playerModel null, so Update then does nothing.
			if(message.result == 1)
			{
				
				mySingleton<MyBattleManager>.Instance.DungeonId = message.dungeon_id;
				mySingleton<MyBattleManager>.Instance.battleType = (BattleType)message.battle_type;
				mySingleton<MyBattleManager>.Instance.SetStageDrops(message.drops);
				// The shared random generator is reseeded from the system tick count on every
				// dungeon entry.
				MyRandom.SetSeed(Environment.TickCount);
				//-------准备加载资源--------
				//英雄类头像
				ArrayList myHeadIconList = new ArrayList();
				//策划配置装备特效
				ArrayList abilityList = new ArrayList();
				//场景特效
				ArrayList sceneList = new ArrayList();
				// The formation for this battle type is an array of hero ids; ids of 0 or below
				// are skipped.
				int[] heads = mySingleton<MyHeroManager>.Instance.GetFormation(mySingleton<MyBattleManager>.Instance.battleType);
				for(int i=0;i<heads.Length;i++ )
				{
					if(heads[i] > 0)
					{
						HeroInfo heroInfo = mySingleton<MyHeroManager>.Instance.getHeroInfo(heads[i]);
						//单位头像
						myHeadIconList.Add(heroInfo.heroConfig.icon);
						//装备特效
						string heroEffects = heroInfo.heroConfig.effect_id;
						// A config value of the literal text "null" means no effects. Otherwise it
						// is a comma list: "12,0,35" adds 12 and 35, because zeros are dropped.
						// Hero icons and effects are added without checking for duplicates, unlike
						// the monster entries below.
						if(heroEffects != "null")
						{
							string[] effectList = heroEffects.Split(",".ToCharArray());
							for(int j=0;j<effectList.Length;j++)
							{
								// int.Parse throws on any entry that is not a plain integer.
								int effectid = int.Parse(effectList[j]);
								if(effectid != 0)
									abilityList.Add(effectid);
							}
						}
					}
				}
				DungeonInfo dungeonInfo = mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
				DCLevels.begin(dungeonInfo.id, dungeonInfo.name+"("+dungeonInfo.id+")");
				// Here i holds the stage count and j walks the dungeon's stage ids.
				for(int i=dungeonInfo.stages.Length,j=0;j<i;j++)
				{
					BattleStage stageInfo = mySingleton<MyDungeonManager>.Instance.GetBattleStage(dungeonInfo.stages[j]);
					string[] monList = mySingleton<MyDungeonManager>.Instance.GetMonList(stageInfo.id);
					// Each scene is collected once, even when several stages share it.
					if(!sceneList.Contains(stageInfo.scene))
						sceneList.Add(stageInfo.scene);
					for(int y=0;y<monList.Length;y++)
					{
						int monInfoId = int.Parse(monList[y]);
						// Monster ids of 0 or below are skipped. Icons and effect ids are added
						// only when not already collected.
						if(monInfoId > 0)
						{
							MonsterConfig monInfo = mySingleton<MyHeroManager>.Instance.MonsterConfigMap[monInfoId];
							if(!myHeadIconList.Contains(monInfo.icon))
								myHeadIconList.Add(monInfo.icon);
							string monEffects = monInfo.effect_id;
							if(monEffects != "null")
							{
								string[] effectList = monEffects.Split(",".ToCharArray());
								for(int k=0;k<effectList.Length;k++)
								{
									int effectid = int.Parse(effectList[k]);
									if(!abilityList.Contains(effectid) && effectid!=0)
										abilityList.Add(effectid);
								}
							}
						}
					}
					
				}
				
				
				// The three collected lists go to the battle manager in one call: icons from
				// heroes and monsters, nonzero effect ids, and distinct stage scenes.
				mySingleton<MyBattleManager>.Instance.EnterBattleScene(myHeadIconList,abilityList,sceneList);
				
				// Only the first player record and the first dungeon state entry are used; empty
				// lists skip those steps.
				if(message.player.Count > 0)
				{
					playerModel = new GetPlayerInfoModel();
					playerModel.setData(message.player[0]);
				}
				if(message.dungeon_state.Count > 0)
				{
					mySingleton<MyDungeonManager>.Instance.SetDungeonState(message.dungeon_state[0].dungeon_id,message.dungeon_state[0]);
				}
			}
			else
			{
				//显示错误信息
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
		}
		
		/// <summary>
		/// Update only hands over the player model built in setData; the battle scene was already
		/// entered during setData.
		/// </summary>
		public override bool Update()
		{
			
			if(playerModel!=null)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
			}
			return false;
		}
	}
	
	
	/// <summary>
	/// 副本战斗完成
	/// </summary>
	public class DungeonFinshModel : Model
	{
		public m_dungeon_finish_toc message;
		private GetPlayerInfoModel playerInfoModel;
		/// <summary>
		/// level, coin and exp are the figures shown on the victory panel. They are filled only
		/// when result and battle_result are both 1.
		/// </summary>
		private int level;
		private int coin;
		private int exp;
		public DungeonFinshModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_finish_toc();
			
			message = (m_dungeon_finish_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());

			myDebug.ProtoLog(ProtoType.m_dungeon_finish_toc, message,2);
			
			if(message.result == 1)
			{
				if(message.battle_result == 1)
				{
					//副本战斗成功
					mySingleton<MyDungeonManager>.Instance.InitState(message.dungeon_state);
					level = message.player[0].level;
					// The coin gain is the server's new coin total minus the amount PlayerInfo
					// holds now, floored at zero. For example, 1500 against 1200 gives 300, and
					// 1000 against 1200 gives 0. It is read here, before the player model built
					// below is handed on in Update.
					coin = Mathf.Max(0,message.player[0].coin - mySingleton<PlayerInfo>.Instance.coin);
					exp = message.team_exp;
				}
				//战斗奖励
				
				if(message.player.Count > 0)
				{
					DC_MONEY_TYPE.DCStatGain("副本掉落",message.player[0]);
					playerInfoModel = new GetPlayerInfoModel();
					playerInfoModel.setData(message.player[0]);
				}
			}
			
		}
		
		public override bool Update()
		{
			// A victory opens the success panel with the battle manager's drop list, the heroes
			// from the reply and the three counts; any other battle_result opens the failure
			// panel.
			if(message.battle_result == 1)
			{
				UIBattleSucc battleSuccUI = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleSucc) as UIBattleSucc;
				battleSuccUI.SetDrops(mySingleton<MyBattleManager>.Instance.DropList);
				battleSuccUI.SetHeroes(message.heros);
				battleSuccUI.SetDropCount(level,exp,coin);
				//更新英雄数据
				if(message.heros.Count>0)
				{
					// Hero data is updated only when the reply lists heroes, after the panel has
					// been given them.
					mySingleton<MyHeroManager>.Instance.UpdateHeros(message.heros);
				}
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleFailed);
			}
			//升级处理
			if(playerInfoModel!=null)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerInfoModel);
			}
			return false;
		}
	}
	
	/// <summary>
	/// 副本状态
	/// </summary>
	public class DungeonStateModel : Model
	{
		m_dungeon_state_toc message;
		public DungeonStateModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_state_toc();
			
			message = (m_dungeon_state_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_dungeon_state_toc, message,2);
			
			mySingleton<MyDungeonManager>.Instance.InitState(message.dungeon_state);
		}
		
		public override bool Update()
		{
			// Every panel in the current layer that implements IDungeonModule is refreshed, not
			// just the top one.
			foreach(UIBase ui in mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIList())
			{
				if(ui is IDungeonModule)
				{
					(ui as IDungeonModule).UpdateDungeonModule();
				}
			}
			return false;
		}
	}
	
	/// <summary>
	/// 副本扫荡
	/// </summary>
	public class DungeonFarmModel : Model
	{
		private m_dungeon_farm_toc message;
		private GetPlayerInfoModel playerModel;
		public DungeonFarmModel()
		{
		}
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_farm_toc();
			
			message = (m_dungeon_farm_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_dungeon_farm_toc, message,2);
			
			// Dungeon state is applied before the result check, so it is stored even when the
			// sweep fails.
			mySingleton<MyDungeonManager>.Instance.InitState(message.dungeon_state);
			
			if(message.result == 1)
			{
				DC_MONEY_TYPE.DCStatGain("副本掉落",message.player[0]);
				
				playerModel = new GetPlayerInfoModel();
				playerModel.setData(message.player[0]);
			}
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				UIDungeonFarmResult resultUI = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_DungeonFarmResult) as UIDungeonFarmResult;
				// The player model reaches the model manager only when the result panel invokes
				// this callback, not when Update runs.
				resultUI.SetResult(message,()=>{
					mySingleton<MyModelManager>.Instance.AddModel(playerModel);
					
				});
				
				// The first state entry is also stored under its own dungeon id; this needs at
				// least one entry.
				mySingleton<MyDungeonManager>.Instance.SetDungeonState(message.dungeon_state[0].dungeon_id,message.dungeon_state[0]);
				
				// The backpack list is requested again after the sweep.
				mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
	
	/// <summary>
	/// 重置副本次数
	/// </summary>
	public class DungeonResetModel : Model
	{
		private m_dungeon_reset_toc message;
		private GetPlayerInfoModel playerModel;
		public DungeonResetModel() { }
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_reset_toc();
			
			message = (m_dungeon_reset_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_dungeon_reset_toc, message,2);
			
			// As with the sweep, the state is stored whatever the result is.
			mySingleton<MyDungeonManager>.Instance.InitState(message.dungeon_state);
			
			if(message.result == 1)
			{
				
				DC_MONEY_TYPE.DCStatLost("副本购买次数",message.player[0]);
				
				playerModel = new GetPlayerInfoModel();
				playerModel.setData(message.player[0]);
			}
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyDungeonManager>.Instance.SetDungeonState(message.dungeon_state[0].dungeon_id,message.dungeon_state[0]);
				// Both UI_Control and CurrentLayer are null-checked before the top panel is read;
				// only a top panel implementing IDungeonModule is refreshed.
				if(mySingleton<MyUIManager>.Instance.UI_Control!=null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
				{
					IDungeonModule ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as IDungeonModule;
					if(ui!=null)
					{
						ui.UpdateDungeonModule();
					}
				}
				// The player model is handed on after the dungeon panel refresh.
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
	}
	
	/// <summary>
	/// 副本宝箱状态
	/// </summary>
	public class DungeonChestStateModel : Model
	{
		public DungeonChestStateModel() { }
		
		private m_dungeon_treasure_state_toc message;
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_treasure_state_toc();
			
			message = (m_dungeon_treasure_state_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_dungeon_treasure_state_toc, message,2);
			
			// treasure_id_got is the list of chest ids passed to SetChestGetted.
			mySingleton<MyDungeonManager>.Instance.SetChestGetted(message.treasure_id_got);
		}
		
		public override bool Update()
		{
			if(mySingleton<MyUIManager>.Instance.UI_Control!=null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
			{
				IDungeonModule ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as IDungeonModule;
				if(ui!=null)
				{
					ui.UpdateDungeonModule();
				}
			}
			return false;
		}
		
		/// <summary>
		/// This overload takes the id list directly, without a stream, so another model can apply
		/// chest state and then rely on this model's Update to refresh the panel.
		/// </summary>
		public void setData(List<int> list)
		{
			mySingleton<MyDungeonManager>.Instance.SetChestGetted(list);
		}
	}
	
	/// <summary>
	/// 副本宝箱开启
	/// </summary>
	public class DungeonChestOpenModel : Model
	{
		public DungeonChestOpenModel() { }
		
		private m_dungeon_treasure_open_toc message;
		
		private GetPlayerInfoModel playerModel;
		
		public override void setData(MemoryStream stream)
		{
			//解析数据
			message = new m_dungeon_treasure_open_toc();
			
			message = (m_dungeon_treasure_open_toc)mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			
			myDebug.ProtoLog(ProtoType.m_dungeon_treasure_open_toc, message,2);
			// Chest state and the player record are applied in setData whatever the result is. The
			// player model is handed on in Update whenever the reply had a player entry.
			mySingleton<MyDungeonManager>.Instance.SetChestGetted(message.treasure_id_got);
			
			if(message.player.Count > 0)
			{
				DC_MONEY_TYPE.DCStatGain("副本宝箱",message.player[0]);
				playerModel = new GetPlayerInfoModel();
				playerModel.setData(message.player[0]);
			}
			
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				// A separate state model is filled through the list overload, so its own Update
				// performs the IDungeonModule refresh.
				DungeonChestStateModel stateModel = new DungeonChestStateModel();
				stateModel.setData(message.treasure_id_got);
				mySingleton<MyModelManager>.Instance.AddModel(stateModel);
				mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
				//奖励弹窗
				DungeonChestConfig chestConfig = mySingleton<MyDungeonManager>.Instance.GetChestConfig(message.treasure_id);
				if(chestConfig!=null)
				{
					AwardData awardData = new AwardData();
					// The arrays are cloned, so awardData holds its own copies. Any change made
					// through it, such as by ConvertGoodsToMoney, stays off the shared chest
					// config.
					awardData.goods_num = (int[])chestConfig.goods_num.Clone();
					awardData.goods_tid = (int[])chestConfig.goods_tid.Clone();
					awardData.ConvertGoodsToMoney();
					
					UIAwardPanel award = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
					// The panel title comes from the system text key "tower_award_title".
					award.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("tower_award_title"));
					award.SetAwards(awardData);
				}
				
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			if(message.player.Count > 0)
			{
				mySingleton<MyModelManager>.Instance.AddModel(playerModel);
			}
			return false;
		}
	}
	
}
