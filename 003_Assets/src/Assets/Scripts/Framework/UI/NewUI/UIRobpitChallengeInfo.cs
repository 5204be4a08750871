/*
 * Popup for a pit held by another player, with their defenders, reward rate, remaining hold time
 * and the player's own challenge cooldown. SetData must run before a fight starts, because it
 * stores the tree and pit ids that the fight callback sends with RobpitChallenge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRobpitChallengeInfo : UIPopBase 
{
	public tk2dClippedSprite tk2d;
	public GridLayout grid;
	public tk2dUIItem FigthBtn;
	public tk2dUIItem CloseMask;
	public TextMesh pName;
	public TextMesh DescText;
	public TextMesh levelText;
	public UITimerCounter Counter;
	public TextMesh cishu;
	public UITimerCounter CDTime;
	
	private int score;
	private int treeId;
	private int pitId;
	void Start () 
	{
		FigthBtn.OnClickUIItem += FigthBtnBtn_OnClickUIItem;
		CloseMask.OnClick += CloseMask_OnClick;
	}

	private void FigthBtnBtn_OnClickUIItem(tk2dUIItem obj)
	{
		// When fighting is not allowed, only a localized cooldown message is shown.
		if (mySingleton<MyRobpitManager>.Instance.IsFight)
		{
			gameObject.SetActive(false);
			
			bool test = false;
			// The formation is treated as empty when no slot holds a positive hero id.
			foreach(int key in mySingleton<MyHeroManager>.Instance.GetFormation(BattleType.Robpit))
			{
				if(key>0)
				{
					test = true;
					break;
				}
			}
			if(!test)
			{
				// Fills an empty Robpit formation with up to five heroes that have data, strongest
				// first. Seven heroes give the top five, and three heroes give all three.
				List<HeroInfo> listHero1 = new List<HeroInfo>();
				foreach (HeroInfo hero in mySingleton<MyHeroManager>.Instance.GetHeroList().Values) 
				{
					if (hero.heroData != null)
						listHero1.Add(hero);
				}
				int[] heros = new int[Mathf.Min(5, listHero1.Count)];
				listHero1.Sort((hx, hy) => 
				{	
					return hy.heroData.battle_force - hx.heroData.battle_force;
				}); 
				for (int i = 0; i < heros.Length; i++)
				{
					heros[i] = listHero1[i].heroData.id;
				}
				mySingleton<MyHeroManager>.Instance.SetHeroFormation(BattleType.Robpit, heros);
			}
			UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle, 0) as UIEmbattle;
			// Confirming the lineup sends the challenge, using the tree and pit stored by SetData.
			embattle.SetEmbattle(BattleType.Robpit, (int[] heroes) => 
			{
				mySingleton<MyNetManager>.Instance.robpitController.RobpitChallenge(treeId, pitId, heroes); 
			});
		}
		else
		{
			mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_cd"));
		}
	}
	
	/// <summary>
	/// Hides the popup and drops the grid rows so the next SetData starts clean.
	/// </summary>
	private void CloseMask_OnClick()
	{
		gameObject.SetActive(false);
		grid.Clear();
		score = 0;
	}
	
	public void SetData(proto.t_robpit_pit_state state)
	{
		List<IGridDataHolder> list = new List<IGridDataHolder>();
		treeId = state.tree_id;
		pitId=state.pit_id;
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
		}
		
		grid.SetData(list);
		
		tk2d.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),"" + state.avatar);
		
		pName.text = state.nick;
		
		string egg=mySingleton<MyRobpitManager>.Instance.getTreeType(state.tree_id);
		// The award pattern receives award_time, the floored per-unit amount, and the tree's loot
		// type.
		DescText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_award"),mySingleton<MyRobpitManager>.Instance.RobpitConfig.award_time,Math.Floor(mySingleton<MyRobpitManager>.Instance.GetAwardContent(mySingleton<MyRobpitManager>.Instance.AwardsConfig[treeId,state.pit_id],state.award_level).award_num_per_unit),egg);

		// Seconds left before the hold ends. For example, rob_time 1000 and max_time 2 end at 1000
		// + 7200 = 8200, so at 5000 there are 3200 s left.
		int time=state.rob_time+mySingleton<MyRobpitManager>.Instance.RobpitConfig.max_time*3600-ServerTime.Time;
		Counter.Format = mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_lable_challenge") + "{0:D2}:{1:D2}:{2:D2}";
		Counter.StartCountDown(time,0);
		
		// The cooldown timer appears only while getCD reports a non-zero value.
		if(mySingleton<MyRobpitManager>.Instance.getCD() == 0)
			CDTime.gameObject.SetActive(false);
		else
		{
			CDTime.gameObject.SetActive(true);
			CDTime.StartCountDown(mySingleton<MyRobpitManager>.Instance.getCD(),0,getCD);
		}
		
		cishu.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_fight"),state.fight_times);
		
		levelText.text = string.Format("Lv.{0}",state.level);
	}
	
	private void getCD(object parm)
	{
		mySingleton<MyRobpitManager>.Instance.getCD();
	}
}
