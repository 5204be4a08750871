/*
 * Hero roster panel with a collected grid above and an uncollected grid below, both filtered by
 * the selected tab. _RefreshSubUI splits the manager's heroes into two lists, sorts both and calls
 * UpdateList. UpdateList passes the filtered lists to the grids and places the uncollected title
 * and grid below the collected grid's measured size. Update repeats that placement whenever the
 * collected grid reports a new layout. A clicked hero is forwarded through OnSelectHero, which
 * must be assigned before any click or SelectFirstHero.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroes_List : UIMovingSubBase, IHeroesSubPanel
{
    public GridLayout Collected;
    public GameObject UncollectedTitle;
    public GridLayout Uncollected;
    public tk2dUIToggleButtonGroup TabGroup;
    public System.Action<HeroInfo> OnSelectHero;
    public TextMesh UncollectedText;
    List<IGridDataHolder> _CollectedHeroInfos = new List<IGridDataHolder>();
    List<IGridDataHolder> _UncollectedHeroInfos = new List<IGridDataHolder>();
    protected override void _Awake()
    {
        base._Awake();
        TabGroup.OnChange += OnTabGroupChange;
        Collected.OnItemClick += OnHeroItemClick;
        Uncollected.OnItemClick += OnHeroItemClick;
        UncollectedText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_list_uncollected");
    }
    /// <summary>
    /// When track points for heroes change, both grids are redrawn so their cells recompute their
    /// state.
    /// </summary>
    void OnTrackDetect(TrackPointType type)
    {
        if (type == TrackPointType.Heroes)
        {
            Collected.Refresh();
            Uncollected.Refresh();
        }
    }

    void OnHeroItemClick(UIGridItem obj)
    {
        var item = obj as UIHeroes_ListItem;
        if (item == null) return;
        OnSelectHero(item.HeroInfo);
    }

    void OnTabGroupChange(tk2dUIToggleButtonGroup group)
    {
        UpdateList();
    }

    protected override void _OnActived()
    {
        base._OnActived();
        Refresh();
    }

    protected override void _OnEnable()
    {
        base._OnEnable();
		mySingleton<MyTrackPointManager>.Instance.OnTrackDetect += OnTrackDetect;
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
		mySingleton<MyTrackPointManager>.Instance.OnTrackDetect -= OnTrackDetect;
    }

    /// <summary>
    /// Empties both lists and pushes the empty data to the grids, then scrolls the lower grid back
    /// and returns to tab 0.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _CollectedHeroInfos.Clear();
        _UncollectedHeroInfos.Clear();
		UpdateList();
        Uncollected.ScrollableArea.Value = 0f;
        TabGroup.SelectedIndex = 0;
    }

    /// <summary>
    /// Mirrors the placement in UpdateList each time the collected grid lays out anew. Unlike
    /// UpdateList, the empty-collected branch here does not change whether the title is active.
    /// </summary>
    void Update()
    {
        if (Collected.ManualUpdate())
        {
            var size = Collected.AreaSize;
            var position = UncollectedTitle.transform.localPosition;
			// A zero-width collected grid puts the title at y -20. Otherwise the title sits 30
			// below the grid, e.g. a 400-high grid puts it at -430 and the uncollected grid at
			// -505. With no uncollected heroes the title hides and the grid starts 10 below.
			if (Mathf.Approximately(size.x, 0))
			{
				position.y = -20;
				UncollectedTitle.transform.localPosition = position;
				Uncollected.Offset.y = position.y - 75;
			}
			else if (_UncollectedHeroInfos.Count > 0)
			{
				UncollectedTitle.gameObject.SetActive(true);
				position.y = -size.y - 30;
				UncollectedTitle.transform.localPosition = position;
				Uncollected.Offset.y = position.y - 75;
			}
			else
			{
				UncollectedTitle.gameObject.SetActive(false);
				position.y = -size.y - 10;
				UncollectedTitle.transform.localPosition = position;
				Uncollected.Offset.y = position.y;
			}
			Uncollected.ManualUpdate();
        }
    }

    protected override void _RefreshSubUI()
    {
        _CollectedHeroInfos.Clear();
        _UncollectedHeroInfos.Clear();
        var data = mySingleton<MyHeroManager>.Instance.GetHeroList();
        var ie = data.GetEnumerator();
        while (ie.MoveNext())
        {
            var info = ie.Current.Value;
            // A hero without data still goes to the collected list when it can be summoned. Heroes
            // whose config is_hide is non-zero are dropped only from the uncollected list.
            if (info.heroData == null && !mySingleton<MyHeroManager>.Instance.DetectHeroSummon(ie.Current.Value))
            {
                if (info.heroConfig.is_hide == 0)
                    _UncollectedHeroInfos.Add(info);
            }
            else
                _CollectedHeroInfos.Add(info);
        }
        ie.Dispose();
        _UncollectedHeroInfos.Sort(CompararHeroes);
        _CollectedHeroInfos.Sort(CompararHeroes);

        UpdateList();

    }

    /// <summary>
    /// Two owned heroes sort by battle force, highest first, then by config id ascending. Two
    /// heroes without data sort by current material, highest first, then by color and id ascending.
    /// </summary>
    private int CompararHeroes(IGridDataHolder hx, IGridDataHolder hy) 
    {

        var x = hx as HeroInfo;
        var y = hy as HeroInfo;
        int delta = -1;
        if (x.heroData != null && y.heroData != null)
        {
            delta = y.heroData.battle_force - x.heroData.battle_force;
            if (delta == 0)
                delta = x.heroConfig.id - y.heroConfig.id;
        }


        else if (y.heroData == null && x.heroData == null)
        {
            delta = y.MaterialCurrent - x.MaterialCurrent;
            if (delta == 0)
                delta = (int)x.heroConfig.color - (int)y.heroConfig.color;
            if (delta == 0)
                delta = x.heroConfig.id - y.heroConfig.id;

        }

        else if (y.heroData == null)
            delta = 1;

        return delta;
    }

    /// <summary>
    /// Updates the list.
    /// </summary>
    public void UpdateList()
    {
        // The grids get the tab-filtered lists, but the title checks below use the full
        // uncollected count.
        Collected.SetData(_CollectedHeroInfos.FindAll(DataFilter), null);
        Uncollected.SetData(_UncollectedHeroInfos.FindAll(DataFilter), null); 
        // Collected is refreshed before AreaSize is read, so the placement uses the new layout.
        Collected.Refresh(); 
        var size = Collected.AreaSize;
        var position = UncollectedTitle.transform.localPosition;
		if (Mathf.Approximately(size.x, 0))
		{
			UncollectedTitle.gameObject.SetActive(_UncollectedHeroInfos.Count > 0);
			position.y = -20;
			UncollectedTitle.transform.localPosition = position;
			Uncollected.Offset.y = position.y - 75;
		}
		else if (_UncollectedHeroInfos.Count > 0)
		{
			UncollectedTitle.gameObject.SetActive(true);
			position.y = -size.y - 30;
			UncollectedTitle.transform.localPosition = position;
			Uncollected.Offset.y = position.y - 75;
		}
		else
		{
			UncollectedTitle.gameObject.SetActive(false);
			position.y = -size.y - 10;
			UncollectedTitle.transform.localPosition = position;
			Uncollected.Offset.y = position.y;
		}
		Uncollected.Refresh();
    }

    private bool DataFilter(IGridDataHolder data)
    {
        var item = data as HeroInfo;
        // Tab 0 shows all heroes. Any other tab keeps only heroes whose config row equals the tab
        // index.
        return TabGroup.SelectedIndex == 0 || item.heroConfig.row == TabGroup.SelectedIndex;
    }

    public void UpdateGoodsModule()
    {
        UpdateList();
    }

    public TutorialActivatorID ActivatorID {get{return TutorialActivatorID.Heroes;}}

    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        Refresh();

        TutorialTrigger_UI Trigger;
        switch (e.Type)
        {
            case TutorialEventType.HeroCanSummon:
                Collected.ScrollableArea.Value = 0;
                Collected.Refresh();
                Uncollected.Refresh();
                Trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                Trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
                Trigger.UIItem = (Collected.Items[0] as UIHeroListItem).UIItem;
                mySingleton<MyTutorialManager>.Instance.RegisterTrigger(Trigger);
                break;

            case TutorialEventType.HeroCanStarUP:
                var index = 0;
                HeroInfo targetInfo = null;
                // For a star-up event, finds the hero whose config id equals e.Params and scrolls
                // to its column: index times item width over content length. For example, index 4,
                // width 120 and length 2400 give 0.2.
                for (; index < _CollectedHeroInfos.Count; index++)
                {
                    if ((_CollectedHeroInfos[index] as HeroInfo).heroConfig.id == e.Params)
                    {
                        targetInfo = _CollectedHeroInfos[index] as HeroInfo;
                        var value = (float)index * Collected.ItemSize.x / Collected.ScrollableArea.ContentLength;
                        Collected.ScrollableArea.Value = value;
                        Collected.Refresh();
                        Uncollected.Refresh();
                        break;
                    }
                }
                if (targetInfo == null)
                {
                    mySingleton<MyTutorialManager>.Instance.FinishTutorial();
                    return false;
                }
                UIHeroListItem targetItem = null;
                // The cell search starts at the hero's list index. If the hero or its cell is not
                // found, the tutorial is finished and false is returned.
                for (; index < Collected.Items.Count; index++)
                {
                    if ((Collected.Items[index] as UIHeroListItem).HeroInfo.heroConfig.id == e.Params)
                    {
                        targetItem = Collected.Items[index] as UIHeroListItem;
                        break;
                    }
                }
                if (targetItem == null)
                {
                    mySingleton<MyTutorialManager>.Instance.FinishTutorial();
                    return false;
                }
                Trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                Trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
                Trigger.UIItem = targetItem.UIItem;
                mySingleton<MyTutorialManager>.Instance.RegisterTrigger(Trigger);
                break;

            default:
                Collected.ScrollableArea.Value = 0;
                Collected.Refresh();
                Uncollected.Refresh();
                Trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                Trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
                Trigger.UIItem = (Collected.Items[0] as UIHeroListItem).UIItem;
                mySingleton<MyTutorialManager>.Instance.RegisterTrigger(Trigger);
                break;
        }

        return true;
    }

    public void DeactiveTutorialUI()
    {
        
    }


    /// <summary>
    /// Does nothing: this panel keeps no current hero, and Info returns null.
    /// </summary>
    public void SetHero(HeroInfo info)
    {
    }

    public HeroInfo Info { get { return null; } }


    /// <summary>
    /// Scrolls to the start while visible, then selects the first collected hero that has data,
    /// skipping summonable-only entries. If no owned hero exists, nothing is selected.
    /// </summary>
    public void SelectFirstHero()
    {
        if (gameObject.activeInHierarchy)
        {
            Collected.ScrollableArea.Value = 0;
            Collected.Refresh();
            Uncollected.Refresh();
        }
        for (int i = 0; i < _CollectedHeroInfos.Count; i++)
        {
            var item = _CollectedHeroInfos[i] as HeroInfo;
            if (item.heroData == null)
                continue;
            OnSelectHero(item);
            break;
        }

    }
}
