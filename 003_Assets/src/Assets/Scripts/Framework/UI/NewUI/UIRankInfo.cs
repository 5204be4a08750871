/*
 * Shows the rank-board popup with four ranking tabs, a list of up to 50 entries, the local
 * player's own standing, and a player tip. Selecting a tab, by tapping or by swiping, clears the
 * grid and asks the network rank controller for that list. SetRank then fills the grid and the
 * player's own row when the answer arrives. Clicking a row asks the arena controller for that
 * player, and ShowPlayerTip fills the single tip instance that _Awake created. The tab group's x
 * position is kept in step with the selected tab, so the selected button lands at 340 in the
 * parent's space.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UIRankInfo : UIPopBase
{
	public tk2dUIItem ButtonClose;
	/// <summary>
	/// Sends a horizontal swipe to the left or right tab handlers.
	/// </summary>
	public UISwipeDetector MySwipe;	//上下左右控制按钮切换
	public TextMesh MyText;
	public GameObject ContentUp;	//TOP20界面整体
	public tk2dUIToggleButtonGroup ButtonMove;
	
	public tk2dSprite TextRank;	//名次图案
	public tk2dClippedSprite Icon;
	public TextMesh Rank;	//名次文字
	public TextMesh MyName;
	public GameObject RankContainer;
	public GridLayout Top20Ranks;
	/// <summary>
	/// Holds the rows last given to Top20Ranks; SetRank refills it, and tab changes and Dispose
	/// clear it.
	/// </summary>
	private List<IGridDataHolder> _list20top = new List<IGridDataHolder>();
	
	public ArenaPlayerTips PrefabTipPlayer;
	
	private ArenaPlayerTips _tip;

	private tk2dSprite tkSprite;
	
	/// <summary>
	/// Builds one tip under this panel, hidden, for reuse by every ShowPlayerTip call.
	/// </summary>
	protected override void _Awake()
	{
		_tip = Instantiate(PrefabTipPlayer) as ArenaPlayerTips;
		_tip.transform.parent = transform;
		_tip.transform.localPosition = Vector3.zero;
		_tip.Hide();
		
		Top20Ranks.OnItemClick += OnRankItemClick;
		ButtonMove.OnChange += ButtonMove_OnChange;
		MySwipe.OnSwipe += MySwipe_OnSwipe;
	}
	
	void MySwipe_OnSwipe (Vector3 vector)
	{
		// A drag of more than 80 to the right with y below 100 selects the previous tab, for
		// example (120, 30). A drag of more than 80 to the left selects the next tab. Any other
		// swipe is ignored.
		if (vector.x > 80 && vector.y < 100)
			OnLeftClick();
		else if (vector.x < -80 && vector.y < 100)
			OnRightClick();
	}
	void OnRightClick()//右移按钮
	{
		// Moves only when a later tab exists and the selected button sits exactly at 340. A tween
		// in progress leaves it elsewhere, so repeated swipes are dropped until the tween settles.
		if (ButtonMove.SelectedIndex < ButtonMove.ToggleBtns.Length - 1)
			if (ButtonMove.SelectedToggleButton.transform.localPosition.x + ButtonMove.transform.localPosition.x == 340)
			{
				++ButtonMove.SelectedIndex;
				// Shifts the group left by buttonSpace (240) over 0.3s, so the newly selected
				// button takes the 340 slot.
				Holoville.HOTween.HOTween.To(ButtonMove.transform, 0.3f, "localPosition", new Vector3(ButtonMove.transform.localPosition.x - buttonSpace, 0, 0));
			}
	}
	void OnLeftClick()//左移按钮
	{
		// Mirrors OnRightClick: the index must stay at 0 or above, and the button must sit at 340.
		if (ButtonMove.SelectedIndex > 0)
			if (ButtonMove.SelectedToggleButton.transform.localPosition.x + ButtonMove.transform.localPosition.x == 340)
			{
				--ButtonMove.SelectedIndex;
				Holoville.HOTween.HOTween.To(ButtonMove.transform, 0.3f, "localPosition", new Vector3(ButtonMove.transform.localPosition.x + buttonSpace, 0, 0));
			}
	}
	
	private void ButtonMove_OnChange(tk2dUIToggleButtonGroup obj)//滚动排行榜按钮时
	{
		// Empties the grid at once, so the old tab's rows do not show while the new list is
		// loading.
		_list20top.Clear();
		Top20Ranks.Clear();
		Top20Ranks.Refresh();
		
		ButtonMove.SelectedToggleButton.transform.localScale = zoonButton;
		
		// Tab index maps to RankType by adding one, so index 0 asks for RankType 1. The same
		// mapping is used in _OnActived.
		mySingleton<MyNetManager>.Instance.rankInfoController.getRankList((RankType)ButtonMove.SelectedIndex + 1);
		
		// Resets every other tab to scale 1 and enlarges the selected one by zoonButton (1.5x).
		for (int i = 0; i < ButtonMove.ToggleBtns.Length; i++)
		{
			if (i != ButtonMove.SelectedIndex)
			{
				ButtonMove.ToggleBtns[i].transform.localScale = Vector3.one;
			}
			else
			{
				ButtonMove.SelectedToggleButton.transform.localScale = zoonButton;
				// Visible slots appear to be at 100, 340 and 580. A selected button at 100 is
				// moved right by 240 to reach 340, and one at 580 is moved left by 240 (580 - 240
				// = 340).
				if (ButtonMove.SelectedToggleButton.transform.localPosition.x + ButtonMove.transform.localPosition.x == 100)
				{
					Holoville.HOTween.HOTween.To(ButtonMove.transform, 0.1f, "localPosition", new Vector3(ButtonMove.transform.localPosition.x + (240), 0, 0));
					continue;
				}
				else if (ButtonMove.SelectedToggleButton.transform.localPosition.x + ButtonMove.transform.localPosition.x == 580)
				{
					Holoville.HOTween.HOTween.To(ButtonMove.transform, 0.1f, "localPosition", new Vector3(ButtonMove.transform.localPosition.x - (240), 0, 0));
					continue;
				}
			}
		}
	}
	
	/// <summary>
	/// The row's own player id is sent. The reply is expected to come back through ShowPlayerTip.
	/// </summary>
	void OnRankItemClick(UIGridItem obj) 
	{
		UIRankItem item = obj as UIRankItem;
		mySingleton<MyNetManager>.Instance.arenaController.RankPlayer(item.RankData.data.player_id);
	}

	protected override void _OnActived()
	{
		base._OnActived();
		// Hides the list until SetRank delivers data for the tab that is current on opening.
		RankContainer.SetActive(false);
		ButtonClose.OnClick +=Close;
		// Scrolls the grid back to the top on each opening.
		Top20Ranks.ScrollableArea.Value = 0;
		mySingleton<MyNetManager>.Instance.rankInfoController.getRankList((RankType)ButtonMove.SelectedIndex + 1);
	}

	public override void Dispose()
	{
		base.Dispose ();
		_list20top.Clear ();
		Top20Ranks.Clear ();
		RankContainer.SetActive (false);
	}
	
	public void SetRank(List<t_rank_info> list, int rankid, t_rank_info playerrank)
	{
		RankContainer.SetActive(true);
		_list20top.Clear();
		int i = 0;
		// Caps the copied rows at 50. A list of 73 yields 50 rows, and a list of 12 yields all 12.
		int max = 50;//添加的个数
		if (list.Count < 50)
			max = list.Count;
		for (; i < max; i++)
		    _list20top.Add(new RankInfoData() { data = list[i], rank_id = rankid});
		// Each rank type uses its own localized format. The win-streak format takes two values,
		// data1 and data2, and the others take only data1.
		switch((RankType)rankid)
		{
		case RankType.count_rank://连胜
			MyText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_wintime"), playerrank.data1,playerrank.data2);
			break;
		case RankType.fight_rank://战力
			MyText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_fight"), playerrank.data1);
			break;
		case RankType.level_rank://等级
			MyText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_level"), playerrank.data1);
			break;
		case RankType.stars_rank://英雄之星
			MyText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_stars"), playerrank.data1);
			break;
		default:
			Debug.Log((RankType)rankid);
			break;
		}
		
		Top20Ranks.SetData(_list20top);
		
		TextRank.gameObject.SetActive(true);
		Rank.gameObject.SetActive(false);
		
		tkSprite = TextRank.GetComponent<tk2dSprite>();
		// Ranks 1 to 3 use medal sprites. Any other rank hides the sprite and shows text instead.
		if (playerrank.rank == 1)
			tkSprite.SetSprite("arena_1st");
		else if (playerrank.rank == 2)
			tkSprite.SetSprite("arena_2nd");
		else if (playerrank.rank == 3)
			tkSprite.SetSprite("arena_3rd");
		else
		{
			TextRank.gameObject.SetActive(false);
			Rank.gameObject.SetActive(true);
			// Ranks above 10000 show as "10000+". Above 1000000, the player's stat line is also
			// blanked.
			if(playerrank.rank > 10000)
			{
				Rank.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_myrank") +"10000+";
				if(playerrank.rank>1000000)
				{
					MyText.text = string.Empty;
				}
			}
			else
			    Rank.text = mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_myrank") + playerrank.rank.ToString();
		}
		
		MyName.text = mySingleton<PlayerInfo>.Instance.playerName;
		Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),"" + mySingleton<PlayerInfo>.Instance.head);
	}
	
	/// <summary>
	/// Horizontal distance between adjacent tab slots. It is used for swipe tweens.
	/// </summary>
	float buttonSpace = 240;
	/// <summary>
	/// Scale applied to the selected tab button.
	/// </summary>
	Vector3 zoonButton = new Vector3(1.5f, 1.5f, 1);
	
	public void ShowPlayerTip(t_arena_target t_arena_target)
	{
		// Copies the arena target into tip data. An empty nick is replaced by a localized pattern
		// filled with the player id.
		ArenaPlayerTipData tipData = new ArenaPlayerTipData() {
			id = t_arena_target.player_id,
			nick = string.IsNullOrEmpty(t_arena_target.nick) ? string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_nike_null"), t_arena_target.player_id) : t_arena_target.nick,
			avatar = t_arena_target.avatar,
			level = t_arena_target.level,
			rank = t_arena_target.rank,
			succ_times = t_arena_target.succ_times,
			score = t_arena_target.force,
			guild_name = t_arena_target.guild_name,
			heroes = new List<IGridDataHolder>()
		};
		
		foreach(p_hero_base hero_base in t_arena_target.heros) 
		{
			tipData.heroes.Add(new HeroBaseData() {
				color = (HeroColor) System.Enum.ToObject(typeof(HeroColor), hero_base.color),
				id = hero_base.hero_id,
				tid = hero_base.hero_tid,
				level = hero_base.level,
				star = hero_base.star,
				config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_base.hero_tid)
			});
		}
		
		// Orders heroes by config seq ascending when both have a config. Otherwise it falls back
		// to comparing hero id.
		tipData.heroes.Sort(
			(x, y) =>
			{
				HeroBaseData bx = x as HeroBaseData;
				HeroBaseData by = y as HeroBaseData;
				if (bx.config != null && by.config != null)
				{
					return bx.config.seq - by.config.seq;
				}
				return bx.id - by.id;
			});
			
		_tip.Show ();
		_tip.SetData(tipData);
	}
}

/// <summary>
/// Pairs one rank row with the rank type it came from, so each grid item can choose its description
/// format.
/// </summary>
public class RankInfoData : IGridDataHolder
{
	public t_rank_info data;
	public int rank_id;
}
