/*
 * Popup for the player's own pit. It shows the defending heroes, reward rate, hold time and loot
 * earned so far, and lets the player give up the pit or change defenders. herolist keeps the
 * defender ids in server order. It seeds the defend formation before the lineup screen opens and
 * is replaced after a change is confirmed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIRobpitInfo : UIPopBase
{
	public tk2dClippedSprite tk2d;
	public GridLayout grid;
	public tk2dUIItem giveupBtn;
	public tk2dUIItem CloseMask;
	public tk2dUIItem ChangeBtn;
	public TextMesh DescText;
	public TextMesh GoldText;
	public TextMesh levelText;
	public UITimerCounter Counter;
	public TextMesh cishu;
	public TextMesh pName;
	
	/// <summary>
	/// Current defender ids. CloseMask_OnClick resets this to null.
	/// </summary>
	private int[] herolist;
	private int score;
	
	void Start()
	{
		giveupBtn.OnClickUIItem += giveupBtn_OnClickUIItem;
		CloseMask.OnClick += CloseMask_OnClick;
		ChangeBtn.OnClickUIItem += ChangeBtn_OnClickUIItem;
	}
	
	private void giveupBtn_OnClickUIItem(tk2dUIItem obj)
	{
		mySingleton<MyNetManager>.Instance.robpitController.RobpitGiveup();
	}
	
	private void ChangeBtn_OnClickUIItem(tk2dUIItem obj)
	{
		// Loads the current defenders into the RobpitDefend formation, so the lineup screen opens
		// with them.
		mySingleton<MyHeroManager>.Instance.SetHeroFormation(BattleType.RobpitDefend, herolist);
		
		UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle, 0) as UIEmbattle;
		embattle.SetEmbattle(
			BattleType.RobpitDefend, 
			(int[] heroes) =>
			{
				// Sends the new defenders, rebuilds the grid from them, keeps them as the current
				// list, and closes the lineup screen.
				mySingleton<MyNetManager>.Instance.robpitController.RobpitChangeDefenders(heroes);
				grid.SetData(mySingleton<MyRobpitManager>.Instance.GetDefenderHeroes(heroes, out score));
				herolist = heroes;
				embattle.Close();
			});
	}

	private void CloseMask_OnClick()
	{
		gameObject.SetActive(false);
		grid.Clear();
		herolist = null;
		score = 0;
	}
	
	public void SetData(proto.t_robpit_pit_state state)
	{
		List<IGridDataHolder> list = new List<IGridDataHolder>();
		// Sized to the hero count, so ids fill it one slot per hero, in server order.
		herolist = new int[state.hero_list.Count];
		
		int i = 0;
		foreach(proto.p_hero_base hero_base in state.hero_list) 
		{
			list.Add(new HeroBaseData() {
				color = (HeroColor) System.Enum.ToObject(typeof(HeroColor), hero_base.color),
				id = hero_base.hero_id,
				tid = hero_base.hero_tid,
				level = hero_base.level,
				star = hero_base.star,
				config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_base.hero_tid)
			});
			herolist[i] = hero_base.hero_id;
			++i;
		}
		
		
		// The grid shows heroes in reverse of the server order. herolist keeps the original order.
		list.Reverse();
		grid.SetData(list);
		
		tk2d.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),"" + state.avatar);
		
		string egg=mySingleton<MyRobpitManager>.Instance.getTreeType(state.tree_id);
		DescText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_award"),mySingleton<MyRobpitManager>.Instance.RobpitConfig.award_time,
		                              Math.Floor(mySingleton<MyRobpitManager>.Instance.GetAwardContent(mySingleton<MyRobpitManager>.Instance.AwardsConfig[state.tree_id,state.pit_id],state.award_level).award_num_per_unit),
		                              egg);
		
		int time=ServerTime.Time-state.rob_time;
		Counter.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_lable_info") + "{0:D2}:{1:D2}:{2:D2}";
		// Counts up from the seconds held. It ends at rob_time plus max_time hours.
		Counter.StartCountUp(time,state.rob_time+mySingleton<MyRobpitManager>.Instance.RobpitConfig.max_time*3600);
		
		// Loot so far is the floor of the elapsed minutes divided by award_time, times the
		// per-unit amount. For example, 5400 s with award_time 30 gives 3 units.
		GoldText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_get"),egg,
		                              Math.Floor(Math.Floor((double)(time/60/mySingleton<MyRobpitManager>.Instance.RobpitConfig.award_time)) * 
		                              mySingleton<MyRobpitManager>.Instance.GetAwardContent(mySingleton<MyRobpitManager>.Instance.AwardsConfig[state.tree_id,state.pit_id],state.award_level).award_num_per_unit));
		cishu.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_fight"),state.fight_times);
		levelText.text = string.Format("Lv.{0}",state.level);
		
		pName.text = state.nick;
	}
}
