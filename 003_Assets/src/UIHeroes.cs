/*
 * Drives a hero screen with a hero list, several tab sub-panels and an equipment panel, plus three
 * pop-up menus for wearing, removing and composing gear. Tab index i shows SubPanels[i + 1] and
 * tab -1 shows SubPanels[0], the list. SetCurrent is the single place that swaps panels and syncs
 * the tab group, with its change handler detached. Choosing a slot in Details opens the equipment
 * panel and saves the tab to return to in _indexBeforeEquipSelect. Backwards, the menu callbacks
 * and an empty selection use that saved tab to go back. It also places tutorial triggers on list
 * items, tabs and buttons, and reacts to server results for strengthen, compose and upgrade.
 */
using System;
using System.Collections.Generic;
using Misc.Core.Signals;
using UnityEngine;

public class UIHeroes : UIPanelBase, ITutorialActivator, IGoodsModule, IHeroModule, ICraftModule, IBackwards
{
    /// <summary>
    /// Set in _OnActived and cleared in _OnDeactived and Dispose, so it is null whenever the panel
    /// is not active.
    /// </summary>
    public static UIHeroes Instance;
    /// <summary>
    /// Ordered as in SubPanelIndex; index 0 must be a UIHeroes_List and index Equips a
    /// UIHeroes_Equips, since _Awake and the tutorial code cast them without checks.
    /// </summary>
    public UISubBase[] SubPanels;
    public tk2dUIToggleButtonGroup TabButton;
    public UIHeroes_Details Details;
    public UIHeroes_EquipMenu MenuDetailEquip;
    public UIHeroes_EquipMenu MenuListEquip;
    public UIHeroes_EquipMenu MenuCompose;

    /// <summary>
    /// Sub-panel currently shown; changed only through SetCurrent (or cleared in Dispose).
    /// </summary>
    private UISubBase _current;
    /// <summary>
    /// Last owned hero picked in the list; SetCurrent passes it to every panel that implements
    /// IHeroesSubPanel.
    /// </summary>
    private HeroInfo _heroInfo;
    /// <summary>
    /// Tab index saved when a Details slot opens the equipment panel; -2 means no such selection is
    /// pending, -1 means the list was showing, and SetCurrent resets it to -2 each time it runs.
    /// </summary>
    private int _indexBeforeEquipSelect = -2;
    private UIHeroDetails_GoodsItem _detailSelectedEquip;
    /// <summary>
    /// Equipment list entry whose menu is open; read after a strengthen result to reselect the same
    /// item.
    /// </summary>
    private UIHeroes_EquipsGoods _lastListSelected;
    private UIEffect _effect;
    /// <summary>
    /// Goods id from the last compose success, consumed by UpdateHeroModule; -1 or 0 means nothing
    /// to select.
    /// </summary>
    private int _composedGoodsId;

    protected override void _Awake()
    {
        // Detaching no handler here: the tab is forced to -1 before OnChange is subscribed, so
        // this assignment does not call OnTabChange.
        base._Awake();

        TabButton.SelectedIndex = -1;
        TabButton.OnChange += OnTabChange;
        (SubPanels[0] as UIHeroes_List).OnSelectHero += OnSelectHero;
        (SubPanels[(int)SubPanelIndex.Equips] as UIHeroes_Equips).OnSelectEquip += OnEquipListSelect;
        Details.OnSelected += OnDetailEquipSelect;
        // Every sub-panel starts reset; which one is shown is decided later by _SetShow and
        // _Start.
        for (int i = 0, imax = SubPanels.Length; i < imax; ++i)
        {
            SubPanels[i].Reset();
        }
    }

    /// <summary>
    /// Handles clicks in the equipment list. A null argument closes both list menus and clears the
    /// comparison. An entry with data opens one of two menus. An entry without data only clears
    /// things if it is the same entry as before.
    /// </summary>
    private void OnEquipListSelect(UIHeroes_EquipsGoods obj)
    {
        if( obj != null )
        {
            if (obj.GoodsData != null)
            {
                _lastListSelected = obj;

                var data = obj.GoodsData;
                // A null Node means the entry has no goods node yet, so the compose menu opens and
                // the comparison uses the simulated goods; otherwise the wear menu opens and
                // compares the real node.
                if (data.Node == null)
                {
                    // Only one of the two list menus may be open, so the other is hidden first.
                    MenuListEquip.Hide();
                    MenuCompose.SetFocus(obj.transform, MenuComposeCallback, data);

                    if (_current is UIHeroes_Equips)
                    {
                        var current = _current as UIHeroes_Equips;
                        current.SetCompareEquip(data.SimulateGoods);
                    }
                }
                else
                {
                    MenuCompose.Hide();
                    MenuListEquip.SetFocus(obj.transform, MenuListEquipCallback, data);

                    if (_current is UIHeroes_Equips)
                    {
                        var current = _current as UIHeroes_Equips;
                        current.SetCompareEquip(data.Node);
                    }
                }
            }
            else if (_lastListSelected == obj)
            {
                if (_current is UIHeroes_Equips)
                {
                    var current = _current as UIHeroes_Equips;
                    current.SetCompareEquip(null);
                }
                MenuListEquip.Hide();
                MenuCompose.Hide();
                _lastListSelected = null;
            }
        }
        else
        {
            if (_current is UIHeroes_Equips)
            {
                var current = _current as UIHeroes_Equips;
                current.SetCompareEquip(null);
            }
            _lastListSelected = null;
            MenuListEquip.Hide();
            MenuCompose.Hide();
        }
    }

    /// <summary>
    /// A non-null slot switches to the equipment panel filtered to that slot. Null closes the slot
    /// menu and returns to the tab saved when the slot was chosen.
    /// </summary>
    private void OnDetailEquipSelect(UIHeroDetails_GoodsItem obj)
    {
        _detailSelectedEquip = obj;
        if (_detailSelectedEquip != null)
        {
            var index = TabButton.SelectedIndex; // 保存当前选项卡索引， 后面装备选择菜单取消时可用
            // The handler is detached so forcing -1 does not trigger OnTabChange and show the list
            // before the equipment panel.
            TabButton.OnChange -= OnTabChange;
            TabButton.SelectedIndex = -1;
            TabButton.OnChange += OnTabChange;
            SetCurrent(SubPanels[(int)SubPanelIndex.Equips]);

            // Must come after SetCurrent, which resets _indexBeforeEquipSelect to -2.
            _indexBeforeEquipSelect = index;
            // The action button shows only when the slot holds an item, since the only ok action
            // of this menu takes gear off.
            MenuDetailEquip.UIItem_Action.gameObject.SetActive(_detailSelectedEquip.GoodsInfo != null);
            MenuDetailEquip.SetFocus(obj.transform, MenuDetailEquipCallback, _detailSelectedEquip);

            if (_current is UIHeroes_Equips)
            {
                var current = _current as UIHeroes_Equips;
                current.SetEquip(obj.EquipSubType);
                current.SetCurrentEquip(obj.GoodsInfo);
                current.SetCompareEquip(null);
            }
        }
        else
        {
            if (_indexBeforeEquipSelect != -2)
            {
                // SetCurrent during the switch moved the tab to the equipment tab (Equips - 1 =
                // 4). If the saved index equals the current tab, assigning it would not change
                // anything, so the panel is set directly; -1 maps to the list.
                if (_indexBeforeEquipSelect == TabButton.SelectedIndex)
                {
                    SetCurrent(_indexBeforeEquipSelect > -1 ? SubPanels[_indexBeforeEquipSelect + 1] : SubPanels[0]);
                    // 最后选中的tab没变， 手动回调选中事件
                }
                else
                {
                    TabButton.SelectedIndex = _indexBeforeEquipSelect;    // 自动回调选中事件， 并在其中处理了 _indexBeforeEquipSelect 逻辑
                }
            }

            if (MenuDetailEquip.IsShow)
            {
                MenuDetailEquip.Hide();
            }
        }
    }

    private void ClearListMenu()
    {
    }

    /// <summary>
    /// Ok on the wear menu sends EquipOn for the chosen node and the hero in Details, then steps
    /// back through Backwards. Whatever the action, the comparison is cleared and
    /// OnEquipListSelect(null) closes both list menus.
    /// </summary>
    private void MenuListEquipCallback(UIHeroes_EquipMenu.CallbackAction action, object userdata)
    {
        if (action == UIHeroes_EquipMenu.CallbackAction.ok)
        {
            var info = userdata as UIHeroes_EquipsGoods.Data;
            if (info != null && info.Node != null && Details.Info != null)
            {
                MyNetManager.Instance.heroController.EquipOn(info.Node.Id, Details.Info.id);
                Backwards();
            }
        }
        else
        {
            // cancel
        }

        if (_current is UIHeroes_Equips)
        {
            var current = _current as UIHeroes_Equips;
            current.SetCompareEquip(null);
        }
        OnEquipListSelect(null);
    }

    /// <summary>
    /// Ok on the compose menu looks up the collection for the entry's config id and sends one
    /// compose of its ComposeConfig. SetComposeSucc later records the result so UpdateHeroModule
    /// can select the new item.
    /// </summary>
    private void MenuComposeCallback(UIHeroes_EquipMenu.CallbackAction action, object userdata)
    {
        if (action == UIHeroes_EquipMenu.CallbackAction.ok)
        {
            var info = userdata as UIHeroes_EquipsGoods.Data;
            var collection = MyGoodsManager.Instance.GetCollection(info.Config.id);
			MyNetManager.Instance.goodsController.GoodsCompose(collection.ComposeConfig, 1);
        }
        else
        {
            // cancel
        }

        if (_current is UIHeroes_Equips)
        {
            var current = _current as UIHeroes_Equips;
            current.SetCompareEquip(null);
        }
        OnEquipListSelect(null);
    }

    /// <summary>
    /// Ok on the slot menu sends EquipOff for the worn goods and the hero in Details, then steps
    /// back. OnDetailEquipSelect(null) then closes the menu. If Backwards already changed panels,
    /// SetCurrent has reset the saved tab to -2, so that call only hides the menu.
    /// </summary>
    private void MenuDetailEquipCallback(UIHeroes_EquipMenu.CallbackAction action, object userdata)
    {
        if (action == UIHeroes_EquipMenu.CallbackAction.ok)
        {
            var item = userdata as UIHeroDetails_GoodsItem;
            if (item != null && item.GoodsInfo != null && Details.Info != null)
            {
                MyNetManager.Instance.heroController.EquipOff(item.GoodsInfo.Id, Details.Info.id);
                Backwards();
            }
        }
        else
        {
            // cancel
        }
        OnDetailEquipSelect(null);
    }

    /// <summary>
    /// Null is ignored, which lets Dispose call this safely. A hero without heroData is not owned.
    /// It is summoned when enough star goods are held; otherwise the handbook page for it opens. An
    /// owned hero becomes the current hero and is loaded into Details.
    /// </summary>
    private void OnSelectHero(HeroInfo info)
    {
        if (info == null)
        {
            return;
        }
        if (info.heroData == null)
        {
            var own = MyGoodsManager.Instance.GetCountByTypeID(info.heroConfig.star_goods);
            // Required count is indexed by star - 1, so a hero configured with star 1 needs
            // materials[0] of its star goods.
            var require = info.heroConfig.materials[info.heroConfig.star-1];
            if (own >= require)
            {
                MyUIManager.Instance.ShowMessageBox(string.Format(
                MyLanguageManager.Instance.GetSysText("hero_summon_tint"), require, info.heroConfig.name), UIMessageBoxType.OkCancel, type =>
                {
                    if (type == UIMessageBoxConfirmType.Confirm)
                    {
                        var heroGoodsConfig = MyGoodsManager.Instance.GetGoodsConfigForHero(info.heroConfig.id);
                        var composeConfig = MyGoodsManager.Instance.GetComposeConfigByTypeID(heroGoodsConfig.id);
                        // Compose is sent only if a compose config exists and its max_count is
                        // above zero; otherwise a text tint is shown instead.
                        if (composeConfig != null && composeConfig.max_count > 0)
                        {
                            MyNetManager.Instance.goodsController.GoodsCompose(composeConfig, 1);
                        }
                        else
                        {
                            MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("hero_summon_stone_tint"));
                        }
                    }
                }, 0);
            }
            else
            {
                (MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Handbook_Hero) as UIHandbook_Hero).SetData(info);
            }
        }
        else
        {
            _heroInfo = info;
            // Avatar is cleared before SetHero and loaded after it, so the new hero's model
            // replaces the old one.
            Details.ClearAvatar();
            Details.SetHero(info);
            Details.LoadAvatar();
        }
    }

    protected override void _SetShow()
    {
        base._SetShow();
        // Re-applies the tab group's current index on every show, so the matching sub-panel
        // appears.
        OnTabChange(TabButton);
    }

    protected override void _OnActived()
    {
        base._OnActived();
        // Instance is set before UpdateHeroModule, so code reached through it can already use
        // UIHeroes.Instance.
        Instance = this;
        UpdateHeroModule();
        MyTutorialManager.Instance.RegisterTutorialUI(this);
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        Instance = null;
        MyTutorialManager.Instance.UnregisterTutorialUI(this);
    }

    /// <summary>
    /// Maps a tab change to a sub-panel: -1 shows the list and index i shows SubPanels[i + 1], e.g.
    /// tab 3 opens SubPanels[4], the Upgrade panel.
    /// </summary>
    private void OnTabChange(tk2dUIToggleButtonGroup group)
    {
        switch (group.SelectedIndex)
        {
            case -1:
                {
                    SetCurrent(SubPanels[0]);
                }
                break;
            default:
                {
                    // Opening Upgrade for a hero already at max star is refused. Setting the index
                    // to -1 with the handler attached lands back in case -1 and shows the list,
                    // and a tint explains why.
                    if ((group.SelectedIndex+1) == (int) SubPanelIndex.Upgrade && CheckStarMax())
                    {
                        group.SelectedIndex = -1;
                        MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("hero_star_max_tint"));
                    }
                    else
                    {
                        SetCurrent(SubPanels[(int)group.SelectedIndex + 1]);
                    }
                }
                break;
        }
    }

    protected override void _Start()
    {
        // The tab index is used here without the +1 offset that OnTabChange applies; with no
        // selected tab this shows the list.
        SetCurrent((TabButton.SelectedIndex > -1 ? SubPanels[TabButton.SelectedIndex] : SubPanels[0]));
    }

    /// <summary>
    /// Swaps the visible sub-panel and keeps the tab group in step. The pending compose id is
    /// cleared even when the panel is unchanged. The old panel is hidden, the new one is shown and
    /// given the current hero, and the equipment menus close unless the new panel is the equipment
    /// panel.
    /// </summary>
    private void SetCurrent(UISubBase subui)
    {
        _composedGoodsId = -1;
        if (_current == subui)
        {
            return;
        }
        if (_current != null)
        {
            _current.Hide();
            _current = null;
        }
        _current = subui;
        if (_current != null)
        {
            _current.Show();
            if (_current is IHeroesSubPanel)
            {
                (_current as IHeroesSubPanel).SetHero(_heroInfo);
            }
            if (!(_current is UIHeroes_Equips))
            {
                MenuCompose.Hide();
                MenuDetailEquip.Hide();
                MenuListEquip.Hide();
            }
        }

        // Any panel change ends the pending slot selection.
        _indexBeforeEquipSelect = -2;
        
        // The handler is detached while syncing, so the assignment below does not call back into
        // OnTabChange and SetCurrent. Example: the equipment panel at SubPanels[5] sets the tab to
        // 4; the list at 0 sets it to -1.
        TabButton.OnChange -= OnTabChange;
        {
            if (_current == null)
            {
                TabButton.SelectedIndex = -1;
            }
            else
            {
                TabButton.SelectedIndex = Array.IndexOf(SubPanels, _current) - 1;
            }
        }
        TabButton.OnChange += OnTabChange;
    }

    /// <summary>
    /// Resets Details and the shown panel, then drops the hero and the static instance;
    /// OnSelectHero(null) returns at once.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        Details.Reset();
        if (_current != null)
        {
            _current.Reset();
            _current = null;
        }
        OnSelectHero(null);
        _heroInfo = null;
        Instance = null;
    }

    public TutorialActivatorID ActivatorID { get { return TutorialActivatorID.Heroes; } }
    
    /// <summary>
    /// Places tutorial highlights for event e. The hero list is scrolled to the top and refreshed
    /// first, so its items exist to be linked. Each branch registers UI triggers whose configs come
    /// in order from config.items. It returns false when no target is found, ending the tutorial
    /// for some cases, and true otherwise, including for event types with no case here.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        var listPanel = SubPanels[0] as UIHeroes_List;
        listPanel.Collected.ScrollableArea.Value = 0f;
        listPanel.Collected.Refresh();
        listPanel.Uncollected.Refresh();
        UIHeroes_ListItem _item = null;
        int triggerIndex = 0;
        switch (e.Type)
        {
            case TutorialEventType.NewEquip:
                {
                    var panel = SubPanels[(int) SubPanelIndex.List] as UIHeroes_List;
                    var items = panel.Collected.Items;
                    int i = 0;
                    // Walks the collected items until one has heroData, i.e. an owned hero.
                    while (i < items.Count && (_item = items[i] as UIHeroes_ListItem).HeroInfo.heroData == null)
                    {
                        ++i;
                    }
                    if (_item == null || _item.HeroInfo == null)
                    {
                        return false;
                    }
                    // Free equipment is Equip-type goods whose HeroID is zero or less; with none
                    // there is nothing to wear, so the tutorial ends.
                    var freeEquips = MyGoodsManager.Instance.FindAll(node => node.Config.type == GoodsType.Equip && node.HeroID <= 0);
                    if (freeEquips.Count == 0)
                    {
                        MyTutorialManager.Instance.FinishTutorial();
                        return false;
                    }
                    var equipNode = freeEquips[0];
                    // 链接英雄item到uitutorial
                    var trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                    trigger.TriggerConfig =
                        MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[triggerIndex]);
                    trigger.UIItem = _item.UIItem;
                    MyTutorialManager.Instance.RegisterTrigger(trigger);
                    ++triggerIndex;
                    // 链接英雄穿戴位置
                    trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                    trigger.TriggerConfig =
                        MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[triggerIndex]);
                    // Equip slots are indexed by subtype minus 10, e.g. subtype 12 highlights
                    // Details.HeroEquips[2].
                    trigger.UIItem = Details.HeroEquips[equipNode.Config.subtype - 10].UIItem;
                    MyTutorialManager.Instance.RegisterTrigger(trigger);
                }
                break;
            case TutorialEventType.HeroCanSummon:
                // Only the first collected hero is considered, and only an unowned one can be
                // summoned.
                _item = (SubPanels[(int) SubPanelIndex.List] as UIHeroes_List).Collected.Items[0] as UIHeroes_ListItem;
                if (_item.HeroInfo.heroData != null)
                {
                    return false;
                }
                {
                    // 链接英雄item到uitutorial
                    var trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                    trigger.TriggerConfig =
                        MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[triggerIndex]);
                    trigger.UIItem = _item.UIItem;
                    MyTutorialManager.Instance.RegisterTrigger(trigger);
                }
                break;
            case TutorialEventType.PrevioutTutorialFinish:
                // The head config of this tutorial decides what to highlight; only a HeroCanSummon
                // head is handled.
                var headConfig = MyTutorialManager.Instance.GetHeadTutorialConfig(config.id);
                if (headConfig == null)
                {
                    MyTutorialManager.Instance.FinishTutorial();
                    return false;
                }
                switch (headConfig.evt)
                {
                    case TutorialEventType.HeroCanSummon:
                        {
                            var items = (SubPanels[(int) SubPanelIndex.List] as UIHeroes_List).Collected.Items;
                            foreach (var i in items)
                            {
                                var item = i as UIHeroes_ListItem;
                                if (item.HeroInfo.heroData == null)
                                {
                                    continue;
                                }
                                // Picks the owned hero with the lowest level; the strict
                                // comparison keeps the earlier item on ties.
                                if (_item == null || item.HeroInfo.heroData.level < _item.HeroInfo.heroData.level)
                                {
                                    _item = item;
                                }
                            }
                            if(_item == null)
                            {
                                return false;
                            }
                            // 链接英雄item到uitutorial
                            {
                                var trigger =
                                    MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                                trigger.TriggerConfig =
                                    MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
                                trigger.UIItem = _item.UIItem;
                                MyTutorialManager.Instance.RegisterTrigger(trigger);
                            }
                            // 链接英雄升星按钮
                            var trigger1 =
                                MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                            trigger1.TriggerConfig =
                                MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[1]);
                            // Third tab button, which by the i + 1 mapping opens SubPanels[3].
                            trigger1.UIItem = this.TabButton.ToggleBtns[2].uiItem;
                            MyTutorialManager.Instance.RegisterTrigger(trigger1);
                        }
                        break;
                }
                break;
            case TutorialEventType.PlayerLevelUp:
                switch (e.Params)
                {
                    // Only e.Params equal to 15 places triggers; other values register nothing but
                    // still return true.
                    case 15:
                        {
                            if ((SubPanels[(int)SubPanelIndex.List] as UIHeroes_List).Collected.Items.Count == 0)
                            {
                                return false;
                            }
                            _item = (SubPanels[(int)SubPanelIndex.List] as UIHeroes_List).Collected.Items[0] as UIHeroes_ListItem;
                            {
                                // 链接英雄item到uitutorial
                                var trigger =
                                    MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                                trigger.TriggerConfig =
                                    MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
                                trigger.UIItem = _item.UIItem;
                                MyTutorialManager.Instance.RegisterTrigger(trigger);
                            }
                            var trigger1 =
                                MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                            trigger1.TriggerConfig =
                                MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[1]);
                            // Second tab button, which opens SubPanels[2].
                            trigger1.UIItem = this.TabButton.ToggleBtns[1].uiItem;
                            MyTutorialManager.Instance.RegisterTrigger(trigger1);
                        }
                        break;
                }
                break;
            case TutorialEventType.FeatureEnabled:
                _item = null;
                proto.p_hero_equip _hero_equip = null;
                var list = (SubPanels[(int)SubPanelIndex.List] as UIHeroes_List);
                // Finds the first owned hero wearing an equip whose id is non-zero, using
                // CheckHeroEquips as the predicate.
                foreach (UIHeroes_ListItem collectedItem in list.Collected.Items)
                {
                    var _hero = collectedItem.HeroInfo;
                    if (_hero != null && _hero.heroData != null)
                    {
                        _hero_equip = _hero.heroData.equips.Find(CheckHeroEquips);
                        if (_hero_equip != null)
                        {
                            _item = collectedItem as UIHeroes_ListItem;
                            break;
                        }
                    }
                }
                if (_hero_equip == null)
                {
                    MyTutorialManager.Instance.FinishTutorial();
                    return false;
                }

                var goods = MyGoodsManager.Instance.GetGoodsConfig(_hero_equip.tid);
                if(goods == null)
                {
                    MyTutorialManager.Instance.FinishTutorial();
                    return false;
                }
                // Same subtype minus 10 mapping as in the NewEquip case.
                var equip_s = Details.HeroEquips[goods.subtype - 10];
                if (_hero_equip == null || _item == null || equip_s == null)
                {
                    MyTutorialManager.Instance.FinishTutorial();
                    return false;
                }
                // The hero is selected first so Details shows this hero's slots before the slot
                // trigger is linked.
                OnSelectHero(_item.HeroInfo);
                {
                    // 链接英雄穿戴位置
                    var trigger =
                        MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                    trigger.TriggerConfig =
                        MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
                    trigger.UIItem = equip_s.UIItem;
                    MyTutorialManager.Instance.RegisterTrigger(trigger);
                }
                // e.Params picks a second trigger on the equipment panel: 4 links its strengthen
                // button and 7 its upgrade button; other values add none.
                switch (e.Params)
                {
                    case 4:
                        {
                            var trigger =
                                MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                            trigger.TriggerConfig =
                                MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[1]);
                            trigger.UIItem = (SubPanels[(int) SubPanelIndex.Equips] as UIHeroes_Equips).ButtonStrengthen;
                            MyTutorialManager.Instance.RegisterTrigger(trigger);
                        }
                        break;
                    case 7:
                        {
                            var trigger =
                                MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                            trigger.TriggerConfig =
                                MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[1]);
                            trigger.UIItem = (SubPanels[(int)SubPanelIndex.Equips] as UIHeroes_Equips).ButtonUpgrade;
                            MyTutorialManager.Instance.RegisterTrigger(trigger);
                        }
                        break;
                }
                break;
            case TutorialEventType.HeroCanStarUP:
                {
                    foreach (UIHeroes_ListItem item in (SubPanels[(int)SubPanelIndex.List] as UIHeroes_List).Collected.Items)
                    {
                        if (item.HeroInfo.heroData == null)
                        {
                            continue;
                        }
                        // Matches the owned hero whose id equals e.Params; the null check keeps
                        // the first match.
                        if (_item == null && item.HeroInfo.id == e.Params)
                        {
                            _item = item as UIHeroes_ListItem;
                        }
                    }
                    if(_item == null)
                    {
                        return false;
                    }
                    // 链接英雄item到uitutorial
                    {
                        var trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                        trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
                        trigger.UIItem = _item.UIItem;
                        MyTutorialManager.Instance.RegisterTrigger(trigger);
                    }
                    var trigger1 = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                    trigger1.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[1]);
                    // Fourth tab button, which opens SubPanels[4], the Upgrade panel, whose
                    // upgrade button gets the third trigger.
                    trigger1.UIItem = TabButton.ToggleBtns[3].uiItem;
                    MyTutorialManager.Instance.RegisterTrigger(trigger1);
                    var trigger2 = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
                    trigger2.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[2]);
                    var item_t = (SubPanels[(int) SubPanelIndex.Upgrade]) as UIHeroes_Upgrade;
                    trigger2.UIItem = item_t.ButtonUpgrade;
                    MyTutorialManager.Instance.RegisterTrigger(trigger2);
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// Predicate for List.Find in the FeatureEnabled case: an equip entry counts as worn when its
    /// id is not 0.
    /// </summary>
    private bool CheckHeroEquips(proto.p_hero_equip equip)
    {
        return equip.id != 0;
    }

    public void DeactiveTutorialUI()
    {
    }

    /// <summary>
    /// Refreshes Details and the shown panel, selects the first hero if none is chosen yet, and
    /// selects the item recorded by SetComposeSucc when the equipment panel is showing. The id is
    /// then cleared so it is used only once.
    /// </summary>
    public void UpdateHeroModule()
    {
        Details.Refresh();
        if (_current != null)
        {
            _current.Refresh();
        }
        if (_heroInfo == null)
        {
            (SubPanels[0] as UIHeroes_List).SelectFirstHero();
        }
        if (_composedGoodsId > 0 && _current is UIHeroes_Equips)
        {
            (_current as UIHeroes_Equips).SelectEquip(_composedGoodsId, 0.4f);
            _composedGoodsId = -1;
        }
    }

    /// <summary>
    /// Position of each sub-panel in SubPanels; the tab for a panel is its value minus 1, and List
    /// has no tab (-1).
    /// </summary>
    public enum SubPanelIndex
    {
        List,
        Property,
        Skill,
        Levelup,
        Upgrade,
        Equips,
    }

    /// <summary>
    /// Returns true when it changed panels. A pending slot selection first returns to its saved
    /// tab. If that tab was -1 and is still current, the method falls through. From any panel other
    /// than the list it goes to the list; on the list it returns false.
    /// </summary>
    public bool Backwards()
    {
        if (_current == null)
        {
            return false;
        }

        MenuDetailEquip.Hide();
        MenuListEquip.Hide();
        MenuCompose.Hide();
        if (_indexBeforeEquipSelect != -2)
        {
            // When the saved tab is still selected, assigning it would not change the index, so
            // the panel is set directly.
            if (_indexBeforeEquipSelect == TabButton.SelectedIndex)
            {
                if (_indexBeforeEquipSelect > -1)
                {
                    SetCurrent(SubPanels[_indexBeforeEquipSelect + 1]);
                    return true;
                }
            }
            else
            {
                TabButton.SelectedIndex = _indexBeforeEquipSelect; // 自动回调选中事件， 并在其中处理了 _indexBeforeEquipSelect 逻辑
                return true;
            }
        }

        if (Array.IndexOf(SubPanels, _current) > 0)
        {
            SetCurrent(SubPanels[0]);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Handles a strengthen reply while the equipment panel is showing. On result 1 the single
    /// effect is replaced and played on the panel icon. The selected node id is noted before
    /// RefreshCurrent and selected again afterwards; -1 means nothing to reselect.
    /// </summary>
    public void SetEquipStrenthenResult(proto.m_goods_strengthen_toc message)
    {
        if (!(_current is UIHeroes_Equips)) return;

        var ui = _current as UIHeroes_Equips;

        // 强化成功
        if (message.result == 1)
        {
            // 播放特效
            if (_effect != null)
            {
                _effect.Destroy();
                _effect = null;
            }

            _effect = UIFactory.Instance.CreateUIEffect(UIEffectType.equip_strengthen);
            _effect.Play(ui.Icon.transform, new Vector3(0, 0, 0));
        }

        // 刷新
        int refreshIndex = -1;
        if (_lastListSelected != null && _lastListSelected.GoodsData != null && _lastListSelected.GoodsData.Node != null)
        {
            refreshIndex = _lastListSelected.GoodsData.Node.Id;
        }
        ui.RefreshCurrent();
        if (refreshIndex > -1)
        {
            ui.SelectEquip(refreshIndex, 0.05f);
        }
    }

    /// <summary>
    /// True only for an owned hero whose star count has reached the length of its materials array.
    /// For example, with 5 entries a hero at star 5 is maxed, while star 4 can still rise.
    /// </summary>
    private bool CheckStarMax()
    {
        if(_heroInfo == null || _heroInfo.heroData == null)
        {
            return false;
        }
        var itemConfig = MyGoodsManager.Instance.GetCollection(_heroInfo.heroConfig.star_goods);
        if (_heroInfo.heroData.star < _heroInfo.heroConfig.materials.Length)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Only stores the composed goods id; the selection happens in the next UpdateHeroModule while
    /// the equipment panel is current.
    /// </summary>
    public void SetComposeSucc(proto.m_goods_compose_toc message)
    {
        _composedGoodsId = message.goods_id;
    }

    public void ShowUpgradeEffect(HeroInfo heroInfo, proto.p_hero last_hero_info, proto.p_hero current_hero_info)
    {
        Details.SetHeroUpgrade(heroInfo, last_hero_info, current_hero_info);
        // At star 5 or more, Backwards also runs after the upgrade display, e.g. leaving the
        // Upgrade panel for the list.
        if (heroInfo.heroData.star >= 5)
        {
            Backwards();
        }
    }

    /// <summary>
    /// Goods changes reuse the hero refresh, which also consumes a pending compose id.
    /// </summary>
    public void UpdateGoodsModule()
    {
        UpdateHeroModule();
    }
}
