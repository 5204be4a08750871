/*
 * Panel that lists the player's equipment and fragments not held by a hero, grouped by tab. It
 * shows a detail pane for the clicked item and opens the handbook screen from its own button.
 * Activation rebuilds _GoodsList from MyGoodsManager, filters it for the selected tab into
 * _ContentList, refreshes the detail pane and registers with the tutorial manager; deactivation
 * unregisters. UpdateGoodsModule repeats those steps only while the panel is active.
 */
using System;
using System.Collections.Generic;
using proto;
using UnityEngine;

public class UIFragments : UIPanelBase, ITutorialActivator, IGoodsModule
{
    public tk2dUIToggleButtonGroup TabGroup;
    public GridLayout Goods;
    public UIGoodsDetail Details;
    public tk2dUIItem ButtonHandBook;

    //---label
    public TextMesh HandBookTitle;

    GoodsType _CurrentType = GoodsType.All;
    List<GoodsNode> _GoodsList = new List<GoodsNode>();
    /// <summary>
    /// Tab order matches the toggle group: index 0 is All, 1 is Equip and 2 is Fragments. Other
    /// goods types never appear here.
    /// </summary>
    GoodsType[] _GoodsTypes = new GoodsType[] { GoodsType.All, GoodsType.Equip, GoodsType.Fragments };
    readonly List<IGridDataHolder> _ContentList = new List<IGridDataHolder>();
    protected override void _Awake()
    {
        base._Awake();
        TabGroup.OnChange += OnTabChange;
        Goods.OnItemClick += OnItemClick;
        Details.Reset();

        ButtonHandBook.OnClick += OnButtonHandBookClick;
        HandBookTitle.text = mySingleton<MyLanguageManager>.Instance.GetSysText("handbook_title");
    }

    void OnButtonHandBookClick()
    {
        // Opens the handbook screen whatever item is selected.
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_HandBook);
    }
    protected override void _OnMaskClick()
    {
        base._OnMaskClick();
        Close();
    }
    protected override void _OnActived()
    {
        base._OnActived();
        RefreshList();
        UpdateList();
        UpdateDetail();
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }
    protected override void _OnDeactived()
    {
        base._OnDeactived();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }
    public void RefreshList()
    {
        _GoodsList.Clear();
        MyGoodsManager.Instance.ForEach(node =>
        {
            // Goods with a LocateHero set are left out.
            if (node.LocateHero == null)
            {
                _GoodsList.Add(node);
            }
        });
        _GoodsList.Sort(SortComparar);
    }
    private int SortComparar(IGridDataHolder x, IGridDataHolder y)
    {
        var p1 = x as GoodsNode;
        var p2 = y as GoodsNode;
        // Sorts by TypeId, largest first. Comparing x 300 with y 200 gives 200 - 300 = -100, so
        // 300 goes first.
        var ret = p2.TypeId - p1.TypeId;
        return ret;
    }
    public void UpdateList()
    {
        _ContentList.Clear();
        _CurrentType = _GoodsTypes[TabGroup.SelectedIndex];
        foreach (var item in _GoodsList)
        {
            if (_CurrentType == GoodsType.All)
            {
                // On All, IndexOf must be above zero, so only Equip and Fragments pass. A Box or
                // Consumable gets -1 and is skipped.
                if (Array.IndexOf(_GoodsTypes, item.Config.type) > 0)
                {
                    _ContentList.Add(item);
                }
            }
            else if (item.Config.type == _CurrentType)
            {
                _ContentList.Add(item);
            }
        }
        Goods.SetData(_ContentList);
    }

    public void SetDetail(GoodsNode goods)
    {
        Details.SetDetail(goods);
    }
    private void OnItemClick(UIGridItem item)
    {
        SetDetail((item as UIGoodsItem).GoodsData);
    }
    /// <summary>
    /// Re-reads the shown goods by Id so its numbers stay current. If nothing was selected or the
    /// goods are gone, the pane slides away.
    /// </summary>
    public void UpdateDetail()
    {
        if (Details.IsShow)
        {
            if (Details.Info == null)
            {
                Details.Hide();
            }
            else
            {
                var data = MyGoodsManager.Instance.Get(Details.Info.Id);
                if (data == null)
                {
                    Details.Hide();
                }
                else
                {
                    Details.SetDetail(data);
                }
            }
        }
    }
    private void OnTabChange(tk2dUIToggleButtonGroup group)
    {
        UpdateList();
    }
    protected override void _OnDisable()
    {
        base._OnDisable();
    }
    /// <summary>
    /// Base Dispose runs after the list is emptied and the tab is reset. UpdateList then hands the
    /// grid an empty list, and ManualUpdate redraws it.
    /// </summary>
    public override void Dispose()
    {
        Details.Reset();
        _GoodsList = new List<GoodsNode>();
        TabGroup.SelectedIndex = 0;
        base.Dispose();
        UpdateList();
        Goods.ManualUpdate();
    }

    #region IGoodsModule
    public void UpdateGoodsModule()
    {
        if (!IsActived)
        {
            return;
        }
        RefreshList();
        UpdateList();
        UpdateDetail();
    }
    #endregion

    #region ITutorialActivator
    public TutorialActivatorID ActivatorID
    {
        get
        {
            return TutorialActivatorID.Fragments;
        }
    }
    /// <summary>
    /// Points the first trigger at the first grid item and the second at the detail pane's right
    /// button. When the grid is empty, nothing is registered, DelayRefresh(2) is requested and
    /// false is returned.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        TutorialTrigger_UI trigger;
        if (Goods.Items.Count > 0)
        {
            trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
            trigger.UIItem = ((UIGoodsItem)Goods.Items[0]).UIItem;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
        }
        else
        {
            mySingleton<MyTutorialManager>.Instance.DelayRefresh(2);
            return false;
        }

        trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[1]);
        trigger.UIItem = Details.ButotnRight;
        mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);

        return true;
    }
    public void DeactiveTutorialUI()
    {

    }
    #endregion
}
