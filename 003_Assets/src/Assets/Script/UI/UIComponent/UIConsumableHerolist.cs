/*
 * Lets the player choose heroes to receive a goods item, either exp consumables spread over
 * several heroes or one equipment piece. SetGoodsInfo must run first, because Refresh does nothing
 * while no goods are set. Refresh rebuilds and sorts the grid from the hero manager when the popup
 * activates, the tab changes or hero data updates. List items reach this popup through the static
 * Instance, and SetUsedCount deducts each hero's count from the working goods object. Dispose then
 * sends every nonzero count in one use request and resets the list and tab.
 */
#region

using System;
using System.Collections.Generic;
using Holoville.HOTween;
using proto;
using UnityEngine;

#endregion

/// <summary>
///     英雄使用掉落选择
/// </summary>
public class UIConsumableHerolist : UIPopBase, ITutorialActivator, IHeroModule {
	/// <summary>
	/// Set on activation and cleared on deactivation; the list items read goods and counts through
	/// it.
	/// </summary>
	public static UIConsumableHerolist Instance;

	public GridLayout Content;
	public tk2dUIItem ButtonClose;
	public GameObject Masks;
	public tk2dUIToggleButtonGroup TabButton;

	/// <summary>
	/// Maps hero id to how many consumables are assigned to that hero; zero entries are kept but
	/// not sent.
	/// </summary>
	private readonly Dictionary<int, int> _countDic = new Dictionary<int, int>();
	private readonly List<IGridDataHolder> _herolist = new List<IGridDataHolder>();
	private Dictionary<int, HeroInfo> _heroDic;
	/// <summary>
	/// Working goods object whose Number drops as counts are assigned; _oldGoodsInfo keeps the
	/// object passed in.
	/// </summary>
	private GoodsNode _goodsInfo;
	private GoodsNode _oldGoodsInfo;

	protected override void _Awake() {
		base._Awake();
		ButtonClose.OnClick += OnCloseClick;
		foreach (var mask in Masks.GetComponentsInChildren<tk2dUIItem>()) {
			mask.OnClick += Close;
		}
		TabButton.OnChange += OnTabChanged;
	}

	private void OnTabChanged(tk2dUIToggleButtonGroup obj) {
		// 重新过滤
		Refresh();
	}

	protected override void _OnActived() {
		base._OnActived();
		Instance = this;
		Refresh();
		mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
	}

	protected override void _OnDeactived() {
		base._OnDeactived();
		Instance = null;
		mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
	}

	public override void Dispose() {
		base.Dispose();
		// 消耗品
		var it = _countDic.GetEnumerator();
		var data = new m_goods_use_tos();
		// Builds one use entry per hero with a positive count, all with the same goods id, so the
		// server receives every assignment in a single request.
		while (it.MoveNext()) {
			if (it.Current.Value > 0) {
				data.goods_list.Add(new t_goods_use_one {
					goods_id = _goodsInfo.Id,
					hero_id = it.Current.Key,
					num = it.Current.Value
				});
			}
		}
		mySingleton<MyNetManager>.Instance.goodsController.UseGoodsConsumables(data);
		_countDic.Clear();
		_herolist.Clear();
		Content.ScrollableArea.Value = 0;
		Content.SetData(_herolist, null);
		// The handler is detached while resetting the tab to 0, so the reset does not call Refresh
		// on a popup that is closing.
		TabButton.OnChange -= OnTabChanged;
		TabButton.SelectedIndex = 0;
		TabButton.OnChange += OnTabChanged;
	}

	private void OnCloseClick() {
		Close();
	}

	public void SetGoodsInfo(GoodsNode goods) {
		_oldGoodsInfo = goods;
		_goodsInfo = goods.Clone();
	}

	public GoodsNode GoodsInfo {
		get { return _goodsInfo; }
	}

	/// <summary>
	/// Adjusts Number only by the difference from the previous count: with Number 10 and a stored
	/// count of 2, setting 5 leaves 7, and setting 2 again restores 10. Repeating a call with the
	/// same count changes nothing.
	/// </summary>
	public void SetUsedCount(int heroId, int count) {
		var oldCount = 0;
		// 消耗数量修改
		_countDic.TryGetValue(heroId, out oldCount);
		_goodsInfo.Number -= count - oldCount;
		_countDic[heroId] = count;
	}

	public int GetUsedCount(int heroId) {
		var count = 0;
		_countDic.TryGetValue(heroId, out count);
		return count;
	}

	public void Refresh() {
		if (_goodsInfo == null) {
			return;
		}
		// 排序
		_herolist.Clear();
		_heroDic = mySingleton<MyHeroManager>.Instance.GetHeroList();
		var it = _heroDic.GetEnumerator();
        while (it.MoveNext())
        {
            var heroInfo = it.Current.Value;
            if (heroInfo.heroData != null)
            {
                // Tab 0 shows every hero; any other tab keeps only heroes whose config row equals
                // the tab index.
                if (TabButton.SelectedIndex > 0)
                {
                    if (TabButton.SelectedIndex != it.Current.Value.heroConfig.row)
                    {
                        continue;
                    }
                }
                // Skips the hero whose id matches the goods' HeroID.
                if (it.Current.Value.id == _goodsInfo.HeroID)
                {
                    continue;
                }
                _herolist.Add(it.Current.Value);
            }
        }
		Content.ScrollableArea.Value = 0;
		_herolist.Sort(CompararHeroes);
		Content.SetData(_herolist, null);
	}

	/// <summary>
	/// Sorts by level, highest first, then by ascending config id: levels 25 and 30 give 30 - 25 =
	/// 5, so the level 30 hero comes first. Refresh only adds heroes that have heroData, so the
	/// first branch is the one that applies to this list.
	/// </summary>
	private int CompararHeroes(IGridDataHolder hx, IGridDataHolder hy) {
		var x = hx as HeroInfo;
		var y = hy as HeroInfo;
		var result = -1;
		if (x.heroData != null && y.heroData != null)
		{
			result = y.heroData.level - x.heroData.level;
			if (result == 0)
			{
				result = x.heroConfig.id - y.heroConfig.id;
			}
		}
		else if (y.heroData == null && x.heroData == null)
		{
			result = y.MaterialCurrent - x.MaterialCurrent;
			if (result == 0)
			{
				result = x.heroConfig.id - y.heroConfig.id;
			}
		}
        else if (y.heroData == null)
        {
            result = 1;
        }
        return result;
	}

	public void UpdateHeroModule() {
		Refresh();
	}

	#region ITutorialActivator implementation

	public TutorialActivatorID ActivatorID {
		get { return TutorialActivatorID.ConsumableHerolist; }
	}

	/// <summary>
	/// For consumables, the first trigger points at the lowest-level hero, with ties going to the
	/// earliest item, and the second at the close button. Otherwise only the first grid item is
	/// targeted. If any step throws, for example when the grid is empty and itemTarget stays null,
	/// the tutorial is finished instead.
	/// </summary>
	public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e) {
		try {
			TutorialTrigger_UI trigger;
			if (Instance.GoodsInfo.Config.type == GoodsType.Consumable) {
				UIConsumeableHeroListItem itemTarget = null;
				foreach (var item in Content.Items) {
					if (itemTarget == null ||
					    (item as UIConsumeableHeroListItem).Hero.heroData.level < itemTarget.Hero.heroData.level) {
						itemTarget = item as UIConsumeableHeroListItem;
					}
				}
				trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(
					TutorialTriggerType.UI);
				trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(
					config.items[0]);
				trigger.UIItem = itemTarget.UIItem;
				mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
				trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(
					TutorialTriggerType.UI);
				trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(
					config.items[1]);
				trigger.UIItem = ButtonClose;
				mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
			}
			else {
				trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(
					TutorialTriggerType.UI);
				trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(
					config.items[0]);
				trigger.UIItem = (Content.Items[0] as UIConsumeableHeroListItem).UIItem;
				mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
			}
		}
		catch (Exception) {
			mySingleton<MyTutorialManager>.Instance.FinishTutorial();
		}
		return true;
	}

	public void DeactiveTutorialUI() {
	}

	#endregion
}
