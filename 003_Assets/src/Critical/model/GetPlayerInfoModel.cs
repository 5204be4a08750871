/*
 * Applies a player snapshot to the shared PlayerInfo singleton and refreshes the game around it.
 * setData(stream) handles the full login reply: it sets the newcomer flags, sets server time once,
 * and calls setData(p_player). After that, isLogin is true. Other models build this class and call
 * setData(p_player) directly with a player entry from their own replies. setData(p_player)
 * compares the incoming values with PlayerInfo before overwriting it, and keeps a level-up
 * snapshot and a VIP-change flag. Update reads these and refreshes the UI. When scene 0 is loaded,
 * it also starts the asset preload and scene load.
 */
using System.IO;
using UnityEngine;
using Misc.Core.Tasks;
using Misc.Core;
using Misc.Core.Signals;

namespace model
{
	public class GetPlayerInfoModel:Model
	{
		public proto.p_player message;
		/// <summary>
		/// Stays null unless the incoming level is higher than the stored one. Update only shows
		/// the level-up panel when it is set.
		/// </summary>
		private LevelupInfo _oldInfo=null;
		private int isFirst;
		/// <summary>
		/// Set during setData. Read in Update to re-initialize arena data and refresh the charge
		/// screen.
		/// </summary>
		private bool vipLevelChanged=false;
		
		public GetPlayerInfoModel() 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			proto.m_player_info_toc proto=new proto.m_player_info_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, proto, proto.GetType());
			myDebug.ProtoLog(11001, proto, 2);
			message=proto.player;
			isFirst=proto.is_first;
			// Any nonzero is_first counts as a newcomer here. Update only picks the first-entry
			// scene when isFirst is exactly 1.
			if(isFirst!=0)
			{
				mySingleton<MyTutorialManager>.Instance.IsNewComer=true;
				mySingleton<MyTaskManager>.Instance.IsNewPlayer=true;
				mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.NewComer);
			}
			else
			{
				Framework.GetComponent<ServerNoticeDetector>(true).IsNewComer=false;
				mySingleton<MyTutorialManager>.Instance.InitializeAvailables();
			}
			// The server clock is set only from the first reply that reaches this point. Later
			// timestamps are ignored.
			if(!ServerTime.Initialized)
			{
				ServerTime.SetServerTime(proto.timestamp);
				ServerTime.Initialized=true;
			}
			// Runs while isLogin is still false, so the VIP skill-point cap below is not applied
			// on this first pass. isLogin is only set true on the next line.
			setData(message);
			mySingleton<MyNetManager>.Instance.isLogin=true;
		}
		
		public void setData (proto.p_player message)
		{
			if(!mySingleton<MyNetManager>.Instance.isLogin)
			{
				RoleInfo mInfo=new RoleInfo();
				mInfo.dataType="1";
				mInfo.roleId=message.id.ToString();
				mInfo.roleName=message.nick; 
				mInfo.roleLevel=message.level.ToString();
				mInfo.zoneId=mySingleton<UserInfo>.Instance.server_id.ToString(); 
				mInfo.balance=message.coin.ToString();
				mInfo.vip=message.vip.ToString();
				mInfo.partyName=string.Empty;
				mInfo.zoneName=string.Empty;
			}
			
			// Comparisons must come before PlayerInfo is overwritten below. Otherwise old and new
			// values would match. For example, stored level 10 and incoming 12 keep a snapshot
			// with lv 10, and Update shows 10 to 12.
			if(mySingleton<PlayerInfo>.Instance.level<message.level)
			{
				_oldInfo= new LevelupInfo();
				_oldInfo.lv= mySingleton<PlayerInfo>.Instance.level;
				_oldInfo.hero_level= mySingleton<PlayerInfo>.Instance.hero_level;
				_oldInfo.energy= mySingleton<PlayerInfo>.Instance.energy;
				_oldInfo.energy_max= mySingleton<PlayerInfo>.Instance.energy_max;
			}

			if(mySingleton<PlayerInfo>.Instance.skill_point!=message.skill_point
			   ||mySingleton<PlayerInfo>.Instance.skill_point_last_time!=message.skill_point_last_time)
			{
				mySingleton<MyModelManager>.Instance.AddModel(new HeroSkillUpdateModel());
			}
			
			// True only for a change away from a nonzero VIP level. 0 to 1 gives false, 2 to 3
			// gives true. The check on the next line queues CheckSceneBuildingModel for any
			// difference, 0 to 1 included.
			vipLevelChanged=mySingleton<PlayerInfo>.Instance.vip_level!=0 && mySingleton<PlayerInfo>.Instance.vip_level!=message.vip;
			if(mySingleton<PlayerInfo>.Instance.vip_level!=message.vip)
			{
				mySingleton<MyModelManager>.Instance.AddModel(new CheckSceneBuildingModel(),true);
			}
			
			mySingleton<PlayerInfo>.Instance.id=message.id;
			mySingleton<PlayerInfo>.Instance.playerName=message.nick;
			mySingleton<PlayerInfo>.Instance.head=message.avatar;
			mySingleton<PlayerInfo>.Instance.gold=message.gold;
			mySingleton<PlayerInfo>.Instance.coin=message.coin;
			mySingleton<PlayerInfo>.Instance.level=message.level;
			
			
			mySingleton<PlayerInfo>.Instance.exp=message.exp;
			mySingleton<PlayerInfo>.Instance.exp_max=message.exp_max;
			mySingleton<PlayerInfo>.Instance.hero_level=message.hero_level;
			
			mySingleton<PlayerInfo>.Instance.energy=message.energy;
			mySingleton<PlayerInfo>.Instance.energy_max=message.energy_max;
			
			mySingleton<PlayerInfo>.Instance.skill_point=message.skill_point;
			mySingleton<PlayerInfo>.Instance.skill_point_last_time=message.skill_point_last_time;
			
			mySingleton<PlayerInfo>.Instance.vip_level=message.vip;
			mySingleton<PlayerInfo>.Instance.vip_exp=message.vip_exp;
			mySingleton<PlayerInfo>.Instance.last_vip_gift_time=message.last_vip_gift_time;
			
			mySingleton<PlayerInfo>.Instance.coin_arena=message.score_arena;
			mySingleton<PlayerInfo>.Instance.coin_tower=message.score_tower;
			
			mySingleton<PlayerInfo>.Instance.month_card_end_time=message.month_card_end_time;
			
			mySingleton<MyTutorialManager>.Instance.InitializeAvailables();
			mySingleton<MyTutorialManager>.Instance.DelayRefresh(2);
			
			if(mySingleton<MyNetManager>.Instance.isLogin)
			{
				// Only runs once logged in. If no config exists for the new VIP level,
				// MAX_SKILL_POINT keeps its earlier value.
				VipConfig vipConfig=mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
				if(vipConfig!=null)
				{
					mySingleton<MySkillManager>.Instance.MAX_SKILL_POINT=vipConfig.skill_point_max;
				}
			}
			
			// Keeps the latest snapshot, because Update builds the "new" side of the level-up
			// display from it.
			this.message = message;
			DCAccount.setLevel(message.level);
			DC_MONEY_TYPE.DCStat();
		}
		
		/// <summary>
		/// A model built with new GetPlayerInfoModel() and no setData call has null message and
		/// _oldInfo. Outside scene 0 it only runs the UI refresh steps below.
		/// </summary>
		public override bool Update()
		{
			if(Application.loadedLevel==0)
			{
				TaskQueue loadingGameTaskQueue=new TaskQueue();


				if(GameInfo.UpType==UpDateType.AppForceUpdate)
				{
					mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("system_update"),
					                                                 UIMessageBoxType.SingleOK,
					                                                 type =>{Application.OpenURL(URL.APP_URL);});
					// Returns before the level-up panel and UI refreshes, leaving only the message
					// box.
					return false;
				}

				if(GameInfo.UpType==UpDateType.UpdateList)
				{
					// The update task is added first, so it runs ahead of config and atlas
					// preloading in the queue.
					loadingGameTaskQueue.Add(new PreloadingUpdateTask());
				}
				
				loadingGameTaskQueue.Add(new PreloadingConfigCollectionTask());
				loadingGameTaskQueue.Add(new PreloadingAtlasTask());
                
                #region 首次进入游戏加载UI界面前播放的动画
				if(isFirst==1)
				{
					Framework.LoadLevelAsync(3,1,loadingGameTaskQueue,new TaskQueue());
				}
				else
				{
					Framework.LoadLevelAsync(2,1,loadingGameTaskQueue);
				}
                #endregion


			}
			
			// A stored level of 0 gives a snapshot with lv 0. That case shows no panel and sends
			// no level-up event.
			if(_oldInfo!=null && _oldInfo.lv>0)
			{
				UILevelUp levelup=mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_LevelUp) as UILevelUp;
				levelup.ShowInfo(_oldInfo,
				                 new LevelupInfo(){lv=message.level,hero_level=message.hero_level,energy=message.energy,energy_max=message.energy_max});
				
				mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.PlayerLevelUp,mySingleton<PlayerInfo>.Instance.level);
				mySingleton<MyFeatureManager>.Instance.UpdateFeatures();
			}
			
			if(mySingleton<MyUIManager>.Instance.UI_Infos!=null)
			{
				mySingleton<MyUIManager>.Instance.UI_Infos.UpdatePlayerInfo();
			}
			
			if(mySingleton<MyUIManager>.Instance.UI_Head!=null)
			{
				mySingleton<MyUIManager>.Instance.UI_Head.UpdatePlayerInfo();
			}
			
			if(mySingleton<MyUIManager>.Instance.UI_Control!=null
			   && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
			{
				UIBase[] uis=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIList();
				// One UI can match more than one of these tests. Each matching refresh runs for
				// it.
				foreach(UIBase ui in uis)
				{
					if(ui is IPlayerRelatedModule)
					{
						(ui as IPlayerRelatedModule).UpdatePlayerModule();
					}
					
					if(ui is UICharge)
					{
						(ui as UICharge).Refresh();
					}
					if(ui is UIHeroDetails)
					{
						(ui as UIHeroDetails).UpdateHeroModule();
					}
				}
			}

			if(vipLevelChanged)
			{
				mySingleton<MyArenaManager>.Instance.Initialize();
				mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Charge);
				mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.FirstCharge);
				if(mySingleton<MyUIManager>.Instance.UI_Control!=null
				   && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
				{
					UICharge charge=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UICharge;
					if(charge!=null)
					{
						charge.Refresh();
					}
				}
			}
			
			// Unlike the loop above, this only reaches a UIPlayerPanel when it is the top UI.
			UIPlayerPanel uiPlayPanel=null; 
			
			if(mySingleton<MyUIManager>.Instance.UI_Control!=null
			   && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null)
			{
				if((uiPlayPanel=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIPlayerPanel)!=null)
				{
					uiPlayPanel.UpdateInfos();
				}
			}
			
			return false;
		}
	}
}
