/*
 * Entry panel for one dungeon. SetDungeon stores a DungeonState, and UpdateDungeonModule, run on
 * activation when a state is set, fills the title, power, description, stars, monster and boss
 * display, drops, remaining challenges and sweep button text. The enter button checks the
 * remaining challenges, then opens the embattle UI, whose callback sends the enter request. The
 * sweep buttons need three stars and a positive sweep count and check VIP permissions before
 * asking the server. The buy button only acts once this round's challenges are used up. While
 * active, the panel is registered with the tutorial manager, which can attach a trigger to
 * EnterButton.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///  关卡窗口节点
/// </summary>
public class UIDungeonEntry : UIPanelBase, ITutorialActivator, IDungeonModule
{
	//副本名称
	public TextMesh Text_Title;
	//副本描述
	public TextMesh Text_Desc;
	//副本战斗力
	public TextMesh Text_Energy;
	//怪物列表
	public GridLayout MonsterList;
	//boss信息展示
	public UIDungeonMonsterItem BossMonster;
	//本地副本可掉落的列表
	public GridLayout DropList;
	//开始战斗按钮
	public tk2dUIItem EnterButton;
	public UIStars AchievedStars;
	//挑战,购买次数
	public GameObject TimesContainer;
	//扫荡次数
	public GameObject FarmContainer;
	//挑战次数
	public TextMesh Times;
	//购买次数 
	public tk2dUIItem BuyTimes;
	//扫荡卷轴个数
	public TextMesh FarmScrolls;
	//扫荡卷轴icon
	public tk2dSprite FarmScrollIcon;
	//扫荡按钮扫荡一次
	public tk2dUIItem ButtonTimes1;
	//扫荡按钮扫荡多个
	public tk2dUIItem ButtonTimesN;
	public TextMesh ButtonTextNText;
	public TextMesh ButtonText1Text;
	
	private DungeonState _dungeonState;
	private GoodsConfig _scrollGoodsConfig;
	private int _scrollNumber;
	/// <summary>
	/// 扫荡多次时请求的次数
	/// </summary>
	private int _farmTimes;
	
	protected override void _Awake()
	{
		base._Awake();
		this.EnterButton.OnClick += OnEnterClick;
		// Indexes the first result, so the lookup must return at least one config.
		this._scrollGoodsConfig = MyGoodsManager.Instance.GetGoodsConfigs(GoodsType.Consumable, 15)[0];
	
		//挑战,购买次数
		this.BuyTimes.OnClick+=BuyTimesClickHandler;
		
		this.ButtonTimes1.OnClick+=OnFarmTimes1Click;
		this.ButtonTimesN.OnClick+=OnFarmTimesNClick;
		
	}
	
	
	protected override void _OnMaskClick()
	{
		base._OnMaskClick();
		// Clicking the mask closes the panel.
		this.Close();
	}
	
	

	
	/// <summary>
	/// Single sweep. It requires an active panel, challenges not exhausted (CheckDungeonAvailable
	/// shows its own tint otherwise) and a state with at least three stars. _farmTimes comes from
	/// UpdateDungeonModule.
	/// </summary>
	private void OnFarmTimes1Click()
	{
		
        if (this.IsActived && this.CheckDungeonAvailable() && this._dungeonState != null && this._dungeonState.dungeonState != null 
			&& this._dungeonState.dungeonState.star >= 3)
        {
			//扫荡，看是否足够次数,是否有卷轴等等
			
			if (this._farmTimes > 0)
			{
				VipConfig vipConfigNochange = MyChargeManager.Instance.GetVipConfig(PlayerInfo.Instance.vip_level);
				if(vipConfigNochange!=null){
					// When the current VIP level cannot sweep, the first VIP config that allows it
					// is looked up. If one exists, the player is told that level and offered the
					// charge UI, and no request is sent. If none exists, or the current VIP config
					// is null, the request still goes out.
					if(vipConfigNochange.can_sweep==0){
						VipConfig vipConfig = MyChargeManager.Instance.GetVipConfigForFunc("can_sweep",1);
						if(vipConfig!=null){
							MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("charge_vip_tint"),MyLanguageManager.Instance.GetSysText("vip_tint_sweep"),vipConfig.level),UIMessageBoxType.OkCancel,delegate(UIMessageBoxConfirmType type) {
												if(type == UIMessageBoxConfirmType.Ok)	
											MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Charge,0);
											},0);
							return;
						}
					}
				}
				
				
				
				
				MyNetManager.Instance.dungeonController.FarmDungeon(this._dungeonState.dungeonState.dungeon_id, 1);	 
			}
			else 
			{
				// UpdateDungeonModule sets _scrollNumber to 10, so after any update this branch
				// shows the no-times message. The no-scrolls message only appears if no update
				// ran.
				if (this._scrollNumber > 0)
				{
				MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("dungeonfarm_notimes"));
				}
				else 
				{
				MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("dungeonfarm_noscrolls"));
				}
				
			}		
		}
	}
	
	/// <summary>
	/// Multi-sweep follows the same checks as the single sweep, but tests can_sweep_multi and
	/// requests _farmTimes sweeps, which is at most 10.
	/// </summary>
	private void OnFarmTimesNClick()
	{
		
        if (this.IsActived && this.CheckDungeonAvailable() && this._dungeonState != null && this._dungeonState.dungeonState != null 
			&& this._dungeonState.dungeonState.star >= 3)
        {
			//扫荡，看是否足够次数,是否有卷轴等等
			if (this._farmTimes > 0)
			{
				VipConfig vipConfigNochange = MyChargeManager.Instance.GetVipConfig(PlayerInfo.Instance.vip_level);
				if(vipConfigNochange!=null){
					if(vipConfigNochange.can_sweep_multi==0){
						VipConfig vipConfig = MyChargeManager.Instance.GetVipConfigForFunc("can_sweep_multi",1);
						if(vipConfig!=null){
							MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("charge_vip_tint"),MyLanguageManager.Instance.GetSysText("vip_tint_sweepmulti"),vipConfig.level),UIMessageBoxType.OkCancel,delegate(UIMessageBoxConfirmType type) {
												if(type == UIMessageBoxConfirmType.Ok)	
											MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Charge,0);
											},0);
							return;
						}
					}
				}
				
				
				MyNetManager.Instance.dungeonController.FarmDungeon(this._dungeonState.dungeonState.dungeon_id, this._farmTimes);	 
			}
			else 
			{
				if (this._scrollNumber > 0)
				{
				MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("dungeonfarm_notimes"));
				}
				else 
				{
				MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("dungeonfarm_noscrolls"));
				}
				
			}		
		}
	}

	
	 private void BuyTimesClickHandler()
	{
		if(this._dungeonState!=null && this._dungeonState.dungeonState!=null)
		{
			// Acts only when the dungeon has a limit (times > 0) and this round's used count has
			// reached it. Otherwise it only logs.
			if(this.GetTimesCurrent(this._dungeonState)>=this._dungeonState.dungeonConfig.times&&this._dungeonState.dungeonConfig.times>0)
			{
				int costValue  = 0;
				// The cost is indexed by the number of resets so far and clamped to the last
				// entry. For example, reset_cost {10,20,50} with reset 5 costs 50.
				if( this._dungeonState.dungeonState.reset<this._dungeonState.dungeonConfig.reset_cost.Length)
				costValue  = this._dungeonState.dungeonConfig.reset_cost[this._dungeonState.dungeonState.reset];
				else
				costValue  = this._dungeonState.dungeonConfig.reset_cost[this._dungeonState.dungeonConfig.reset_cost.Length-1];
				
				VipConfig vipConfigNoChange = MyChargeManager.Instance.GetVipConfig(PlayerInfo.Instance.vip_level); 
				// Unbraced nested if: the VIP prompt only applies when the current config exists
				// and reset_dungeon_times is 0. Otherwise it falls through to the cost
				// confirmation.
				if(vipConfigNoChange!=null)
				if(vipConfigNoChange.reset_dungeon_times ==0)
				{	
					VipConfig vipConfig = MyChargeManager.Instance.GetVipConfigForFunc("reset_dungeon_times",1);
					if(vipConfig!=null)
					{	
						MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("charge_vip_tint"),MyLanguageManager.Instance.GetSysText("vip_tint_resetelite"),vipConfig.level),UIMessageBoxType.OkCancel,delegate(UIMessageBoxConfirmType type) {
											if(type == UIMessageBoxConfirmType.Ok)	
											MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Charge,0);
										},0);
						return ;
					}
				}
				
				// The confirmation shows the cost and the reset count, and ResetTimes is sent only
				// if the player picks Ok.
				MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("dungeon_times_reset_tint"),costValue,this._dungeonState.dungeonState.reset),UIMessageBoxType.OkCancel,delegate(UIMessageBoxConfirmType type) {
									if(type == UIMessageBoxConfirmType.Ok)	
									MyNetManager.Instance.dungeonController.ResetTimes(this._dungeonState.dungeonState.dungeon_id);
								});
			}
			else
			{
				myDebug.Log(MyLanguageManager.Instance.GetSysText("dungeon_times_no_usedup"));
			}
		}
	}
	protected override void _SetShow()
	{
		base._SetShow();
		// Hides the panel on show. UpdateDungeonModule reactivates it, so it stays hidden until
		// data has been filled in.
		this.gameObject.SetActive(false);
	}
	
	protected override void _OnActived()
	{
	
		if (_dungeonState != null)
		{
			this.UpdateDungeonModule();
		}
		
		MyTutorialManager.Instance.RegisterTutorialUI(this);
	}
	
	protected override void _OnDeactived()
	{
		base._OnDeactived();
		MyTutorialManager.Instance.UnregisterTutorialUI(this);
	}
	
	public override void Dispose()
	{
		base.Dispose();
		// Clearing the state means a later activation skips UpdateDungeonModule until SetDungeon
		// is called again.
		this._dungeonState = null;
		MyTutorialManager.Instance.UnregisterTutorialUI(this);
	}
	
	private void OnEnterClick()
	{
		if (this.CheckDungeonAvailable())
		{
            UIEmbattle embattle = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle, 0) as UIEmbattle;
            if (embattle != null)
            {
                // 进入编队界面，如果需要传入额外参数，在设置编队信息的时候加进去
                embattle.SetEmbattle(BattleType.Normal, OnEnterBattle, -1, null ,false);
            }
		}
	}
	
	/// <summary>
	/// Returns false, with a tint, only for a limited dungeon whose round count is used up. With no
	/// state, or a state without server data, it returns true.
	/// </summary>
	private bool CheckDungeonAvailable()
    {
        if (this._dungeonState != null && this._dungeonState.dungeonState != null)
        {
            if (this._dungeonState.dungeonConfig.times > 0 && this.GetTimesCurrent(this._dungeonState) >= this._dungeonState.dungeonConfig.times)
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("dungeon_notimes"));
                return false;
            }
        }

        return true;
    }
	
	
	/// <summary>
	/// Called by the embattle UI with the chosen hero ids. It sends the request using the config
	/// id.
	/// </summary>
	private void OnEnterBattle(int[] heroes)
	{
		if (this._dungeonState != null)
        {
            MyNetManager.Instance.dungeonController.EnterDungeonRequest(this._dungeonState.dungeonConfig.id, BattleType.Normal, heroes);
		}
	}
	
	/// <summary>
	/// Only stores the state. The display changes on the next activation or an explicit
	/// UpdateDungeonModule call.
	/// </summary>
	public void SetDungeon(DungeonState state)
	{
		this._dungeonState = state;
	}
	
	//计算本轮已用次数（挑战次数-重置次数×每轮次数）
	private int GetTimesCurrent (DungeonState dungeonState)
	{
		
		// Reads the field, not the parameter. For example, times 7, reset 2 and a config limit of
		// 3 give 7 - 2×3 = 1 used this round.
		return this._dungeonState.dungeonState !=null?this._dungeonState.dungeonState.times - this._dungeonState.dungeonState.reset * this._dungeonState.dungeonConfig.times:0;
	}
	
	
	
	//更新副本入口界面的数据
	public void UpdateDungeonModule()
	{
		// Activated before the null check, so a panel without state shows stale text.
		this.gameObject.SetActive(true);
		
		if(this._dungeonState != null)
		{
			this._scrollNumber = 10;
			// Examples: a limit of 5 with 2 used gives min(3,10) = 3. An unlimited dungeon (times
			// 0) gives min(10,10) = 10. A limit of 5 with all 5 used gives 0, and the button shows
			// the unavailable text.
			this._farmTimes = Mathf.Min(_dungeonState.dungeonConfig.times > 0 ? this._dungeonState.dungeonConfig.times - (this._dungeonState.dungeonState==null?0:this.GetTimesCurrent(_dungeonState)) : 10 , _scrollNumber);
			// 10是每次扫荡的默认上限
			//_farmTimes取剩余次数与上限中的较小值；如果<1就说明次数不够不允许扫荡。
			if(_farmTimes > 0)
			{
				this.ButtonTextNText.text = string.Format(MyLanguageManager.Instance.GetSysText("dungeonentry_timesn"),_farmTimes);
			}
			else 
			{
				this.ButtonTextNText.text = MyLanguageManager.Instance.GetSysText("dungeonentry_farmunavail");
			}
			
			//关卡剧情介绍的数据
			this.Text_Title.text = this._dungeonState.dungeonConfig.name;
			this.Text_Energy.text = this._dungeonState.dungeonConfig.power.ToString();
			this.Text_Desc.text = StringUtil.WarpWord(this._dungeonState.dungeonConfig.desc, 74); 
			this.AchievedStars.SetValueWithoutAnimation(this._dungeonState.dungeonState == null ? 0 : this._dungeonState.dungeonState.star);
			    
			//获取关卡中的怪物数据
			int stageCount = this._dungeonState.dungeonConfig.stages.Length;
			List<int> monsterIDList = new List<int>();
			List<IGridDataHolder> monsterList = new List<IGridDataHolder>();
			MonsterConfig monster = null;
			// Walks the stages from the last one back, skipping zero ids and stages that can't be
			// found. It breaks after the first stage that resolves, so only the monsters of the
			// last valid stage are listed.
			for (int i = stageCount - 1; i >= 0; i--) // 章节中的怪物应该会重复，有三种boss,但是章节中部分怪物会重复出现
			{
				BattleStage stage = null;
				if (this._dungeonState.dungeonConfig.stages[i] == 0 ||
					(stage = MyDungeonManager.Instance.GetBattleStage(this._dungeonState.dungeonConfig.stages[i])) == null)
				{
					continue;
				}
				// mon_list holds comma-separated ids, and int.Parse throws on any entry that isn't
				// a number.
				string[] monsterStringList = stage.mon_list.Split(",".ToCharArray());
				foreach (string monsterString in monsterStringList)
				{
					int monsterID = int.Parse(monsterString);
					// Zeros and ids already listed are skipped. Bosses never enter monsterIDList,
					// so if a stage names several bosses, the last one read becomes the shown
					// boss.
					if(monsterID == 0 || monsterIDList.Contains(monsterID))
					{
						continue;
					}
					if(MyHeroManager.Instance.MonsterConfigMap.ContainsKey(monsterID))
					{
						MonsterConfig tempMonster = MyHeroManager.Instance.MonsterConfigMap[monsterID];
						if(tempMonster.boss_type == 1) // 如果是boss
						{
							monster = tempMonster;
						}
						else 
						{
							monsterIDList.Add(monsterID);
							monsterList.Add(tempMonster);
						}
					}
				}
				break;
			}
			
			//获取副本中可掉落的物品
			List<int> dropIDs = new List<int>();
			List<IGridDataHolder> dropItmeList = new List<IGridDataHolder>();
			int dropCount = this._dungeonState.dungeonConfig.drops.Length;
			for (int i = 0; i < dropCount; i++) // 副本掉落也会重复
			{
				int id = this._dungeonState.dungeonConfig.drops[i];
				// Non-positive and repeated drop ids are dropped, keeping the first-seen order.
				if (id > 0 && !dropIDs.Contains(id))
				{
					dropIDs.Add( id);
					dropItmeList.Add(MyGoodsManager.Instance.GetGoodsConfig(id));
				}
			}
		
			//怪物数据赋值
			this.MonsterList.SetData(monsterList);
			this.MonsterList.ManualUpdate();
			//	Boss怪物数据赋值
			if(monster == null)
			{
				this.BossMonster.gameObject.SetActive(false);
			}
			else 
			{
				this.BossMonster.SetData(monster);
				this.BossMonster.gameObject.SetActive(true);
				// Places the boss right after the monster grid: the grid width plus half an item
				// width, at a fixed height of 9.5.
				this.BossMonster.transform.localPosition = new Vector3(this.MonsterList.AreaSize.x + (this.MonsterList.ItemSize.x)/2,9.5f);
			}
			
			//副本掉落数据赋值
			this.DropList.SetData(dropItmeList);
			this.DropList.ManualUpdate();
			
			//剩余挑战次数 和制定扫荡次数，扫荡需要的材料等
			this.TimesContainer.SetActive(_dungeonState.dungeonConfig.times > 0);
			// The sweep section only shows once the dungeon has three stars.
			this.FarmContainer.SetActive(_dungeonState.dungeonState == null || _dungeonState.dungeonState.star < 3 ? false : true);
			Times.text = string.Format(MyLanguageManager.Instance.GetSysText("dungeonentry_timesleft"),_dungeonState.dungeonConfig.times - (_dungeonState.dungeonState == null ? 0 : GetTimesCurrent(_dungeonState)),_dungeonState.dungeonConfig.times);
			// The buy button shows only when a state exists and this round's used count has
			// reached the limit.
			BuyTimes.gameObject.SetActive(_dungeonState.dungeonState == null || GetTimesCurrent(_dungeonState) < _dungeonState.dungeonConfig.times?false:true);
		}
	}
	
	public TutorialActivatorID ActivatorID
	{
		get { return TutorialActivatorID.DungeonEntry; }
	}
	
	/// <summary>
	/// Creates a UI trigger on EnterButton only when the config's first trigger item isn't finished
	/// yet. It always returns true.
	/// </summary>
	public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
	{
		// 只有当前含有窗口的触发点的时候，才生成ui触发器，并注册到触发器管理器中
		if (!MyTutorialManager.Instance.IsFinishedTrigger(config.items[0]))
		{
			TutorialTrigger_UI tutorialTrigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
			tutorialTrigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
			tutorialTrigger.UIItem = this.EnterButton;
			MyTutorialManager.Instance.RegisterTrigger(tutorialTrigger);
		}
		
		return true;
    }
	
    public void DeactiveTutorialUI()
    {
    }
}
