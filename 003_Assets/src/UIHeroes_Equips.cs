/*
 * Lists owned equipment of one subtype for a hero, plus composable fragment entries, and shows
 * details of the compared or current item. SetHero, SetEquip and tab changes each restart a short
 * delayed refresh, so several calls within the delay end in one Refresh. _RefreshSubUI rebuilds
 * the list from the goods manager, filters and sorts it, marks a better replacement and scrolls to
 * the top. SetCurrentEquip and SetCompareEquip debounce the detail update the same way, and the
 * compared item takes priority over the current one. The panel also registers as a tutorial
 * activator while enabled.
 */
using Holoville.HOTween;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIHeroes_Equips : UIMovingSubBase, ITutorialActivator, IHeroesSubPanel {
    public event System.Action<UIHeroes_EquipsGoods> OnSelectEquip;

    public GridLayout EquipList;
    public GameObject DetailContainer;
    public GameObject Buttons;
    public GameObject EquipObject;
    public GameObject FragmentObject;

    public tk2dUIItem ButtonStrengthen;
    public tk2dUIItem ButtonUpgrade;

    public UIGoodsItem Icon;

    public tk2dUIToggleButtonGroup TabButton;

    public TextMesh EquipName;
    public TextMesh EquipedRole;
    public TextMesh LabelProperty;
    public TextMesh Property;

    public TextMesh LabelStrengthen;
    public TextMesh LabelUpgrade;
    public TextMesh LabelAllEquips;
    public TextMesh LabelSuitableEquips;

    private HeroInfo _HeroInfo;
    private int _subType;
    private GoodsNode _currentEquip;
    private GoodsNode _compareEquip;
    private readonly List<IGridDataHolder> _list = new List<IGridDataHolder>();

    /// <summary>
    /// Rich-text color values indexed by the owning hero config's color value; index 0 is empty.
    /// </summary>
    string[] _heroColors = { string.Empty, "ffffffff", "199409ff", "0a77a4ff", "990fb2ff", "e9640cff" };

    protected override void _Awake() {
        base._Awake();
        TabButton.OnChange += OnTabChange;
        EquipList.OnItemClick += OnEquipSelected;
        ButtonStrengthen.OnClick += OnStrengthenClick;
        ButtonUpgrade.OnClick += OnUpgradeClick;

        LabelAllEquips.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_equip_all");
        LabelSuitableEquips.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_equip_suitable");

        LabelStrengthen.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_equip_stren");
        LabelUpgrade.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_equip_upgrade");
        LabelProperty.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_equip_proplabel");

    }

    void OnUpgradeClick() {
        // The compared item wins over the current one; blacksmith tab 1 matches the feature index
        // that shows the upgrade button, tab 0 below matches strengthen.
        GoodsNode currentEquip = _compareEquip ?? _currentEquip;
               
        mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
        UIBlacksmith page = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Blacksmith, 0) as UIBlacksmith;
        page.SetTab(1);
        page.SetEquip(currentEquip);
    }

    void OnStrengthenClick() {
        GoodsNode currentEquip = _compareEquip ?? _currentEquip;

        mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
        UIBlacksmith page = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Blacksmith, 0) as UIBlacksmith;
        page.SetTab(0);
        page.SetEquip(currentEquip);
    }

    protected override void _OnDeactived() {
        base._OnDeactived();
    }

    #region tutorial

    protected override void _OnEnable() {
        base._OnEnable();
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }

    protected override void _OnDisable() {
        base._OnDisable();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    #endregion

    public void ClearSelected() {
        if (OnSelectEquip != null) {
            OnSelectEquip(null);
        }
    }

    void OnEquipSelected(UIGridItem obj) {
        UIHeroes_EquipsGoods item = obj as UIHeroes_EquipsGoods;
        if (OnSelectEquip != null) {
            OnSelectEquip(item);
        }
    }

    void OnTabChange(tk2dUIToggleButtonGroup obj) {
        DoDelayRefresh();
    }


    public void SetEquip(int subType) {
        _subType = subType;
        DoDelayRefresh();
    }

    public void SetHero(HeroInfo info) {
        _HeroInfo = info;
        DoDelayRefresh();
    }


    void DoDelayRefresh() {
        // Unity's StopCoroutine by name only stops coroutines started by name, which is why the
        // string form of StartCoroutine is used.
        StopCoroutine("DelayRefresh");
        StartCoroutine("DelayRefresh");
    }

    IEnumerator DelayRefresh() {
        yield return new WaitForSeconds(0.01f);
        Refresh();
    }

    protected override void _RefreshSubUI() {
        StopCoroutine("DelayUpdateEquipProperty");
        StartCoroutine("DelayUpdateEquipProperty");

        // Button visibility follows the feature checks even when no hero is set.
        ButtonStrengthen.gameObject.SetActive(mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled(UIConfig.ui_Blacksmith, 0));
        ButtonUpgrade.gameObject.SetActive(mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled(UIConfig.ui_Blacksmith, 1));

        if (_HeroInfo == null) {
            return;
        }
        _list.Clear();

        // Keeps equipment of the current subtype only. Tab 0 shows all, other tabs only items
        // fitting the hero's career. Pieces already on this hero are skipped, and a composable
        // config adds one simulated entry with node id 0 that the UI treats as a fragment.
        MyGoodsManager.Instance.ForEachCollections(collection => {
            if (collection.Config.type != GoodsType.Equip) {
                return;
            }
            if (collection.Config.subtype != _subType) {
                return;
            }
            if (TabButton.SelectedIndex == 0 || collection.Config.FitForCareer((int)_HeroInfo.heroConfig.cicon)) {
                if (collection.Count > 0) {
                    foreach (var value in collection.List) {
                        if (value.HeroID == _HeroInfo.id) {
                            continue;
                        }
                        _list.Add(new UIHeroes_EquipsGoods.Data() {
                            Config = value.Config,
                            Node = value
                        });
                    }
                }
                if (collection.ComposeConfig != null && collection.ComposeConfig.max_count > 0) {
                    _list.Add(new UIHeroes_EquipsGoods.Data() {
                        Config = collection.Config,
                        SimulateGoods = new GoodsNode().Init(0, collection.Config.id, 0, 0, 1, 0, collection.Config, -1)
                    });
                }
            }
        });
        // The suggested replacement is kept only when it is strictly better than the current equip
        // (CompareWith > 0), or when nothing is equipped.
        GoodsNode bestEquip = MyGoodsManager.Instance.BestEquipReplace(_subType, _currentEquip);
        if (bestEquip == null || (_currentEquip != null && _currentEquip.CompareWith(bestEquip) <= 0)) {
            bestEquip = null;
        }
        _list.Sort(EquipSortComparar);

        EquipList.SetData(_list, bestEquip);
        HOTween.Kill(EquipList.ScrollableArea);
        // Kills any running scroll tween before scrolling back to 0 over 0.4 s, so two tweens
        // never drive the value at once.
        HOTween.To(EquipList.ScrollableArea, 0.4f, new TweenParms().Prop("Value", 0).Ease(EaseType.EaseInOutQuint));
    }

    /// <summary>
    /// Order: entries with a node before fragment-only entries. Then unequipped before equipped by
    /// raw HeroID difference, e.g. hero 0 against hero 7 gives -7. Two different equipped heroes
    /// sort by battle power descending. The same hero and config sort by star, then strengthen,
    /// descending. Remaining ties use color, config id, then node id, all descending.
    /// </summary>
    int EquipSortComparar(IGridDataHolder x, IGridDataHolder y) {
        UIHeroes_EquipsGoods.Data dataX = x as UIHeroes_EquipsGoods.Data;
        UIHeroes_EquipsGoods.Data dataY = y as UIHeroes_EquipsGoods.Data;

        int ret = 0;
        if (dataX.Node != null || dataY.Node != null) {
            if (dataX.Node == null || dataY.Node == null) {
                if (dataX.Node != null) return -1;
                if (dataY.Node != null) return 1;
            }
        }
        if (dataX.Node != null && dataY.Node != null) {
            ret = dataX.Node.HeroID - dataY.Node.HeroID;
            if (ret != 0 && dataY.Node.HeroID > 0 && dataX.Node.HeroID > 0) {
                ret = dataY.Node.LocateHero.BattlePower - dataX.Node.LocateHero.BattlePower;
            }

            if (ret == 0 && dataX.Config.id == dataY.Config.id) {
                ret = dataY.Node.Star - dataX.Node.Star;
                if (ret == 0) {
                    ret = dataY.Node.Strengthen - dataX.Node.Strengthen;
                }
            }
        }
        if (ret == 0) {
            ret = (int)dataY.Config.color - (int)dataX.Config.color;
        }
        if (ret == 0) {
            ret = dataY.Config.id - dataX.Config.id;
        }
        if (ret == 0 && dataX.Node != null && dataY.Node != null) {
            ret = dataY.Node.Id - dataX.Node.Id;
        }
        return ret;
    }

    public HeroInfo Info {
        get {
            return _HeroInfo;
        }
    }

    public void SetCurrentEquip(GoodsNode goods) {
        _currentEquip = goods;
        StopCoroutine("DelayUpdateEquipProperty");
        StartCoroutine("DelayUpdateEquipProperty");
    }

    public void SetCompareEquip(GoodsNode goods) {
        _compareEquip = goods;
        StopCoroutine("DelayUpdateEquipProperty");
        StartCoroutine("DelayUpdateEquipProperty");
    }

    IEnumerator DelayUpdateEquipProperty() {
        yield return new WaitForSeconds(0.01f);
        UpdateEquipProperty();
    }

    /// <summary>
    /// A compared node with id 0 is the simulated fragment entry, so the fragment view replaces the
    /// equip view; a real node shows which hero wears it, colored by that hero's color.
    /// </summary>
    public void UpdateEquipProperty() {
        if (_compareEquip != null) {
            DetailContainer.SetActive(true);
            if (_compareEquip.Id > 0) {
                FragmentObject.SetActive(false);
                EquipObject.SetActive(true);

                if (_compareEquip.HeroID > 0) {
                    EquipedRole.text = string.Format(
                        mySingleton<MyLanguageManager>.Instance.GetSysText("equip_equipped"),
                        string.Format("\n  <color=#{0}>{1}</color>", _heroColors[(int)_compareEquip.LocateHero.heroConfig.color], _compareEquip.LocateHero.heroConfig.name));
                } else {
                    EquipedRole.text = string.Empty;
                }
                Buttons.SetActive(_compareEquip.Config.subtype != 14 && _compareEquip.Config.subtype != 15);
            } else {
                EquipedRole.text = string.Empty;
                FragmentObject.SetActive(true);
                EquipObject.SetActive(false);
            }
            EquipName.text = _compareEquip.Config.name;
            SetEquipProperty(_compareEquip);
        } else if (_currentEquip != null) {
            DetailContainer.SetActive(true);
            FragmentObject.SetActive(false);
            EquipObject.SetActive(true);

            EquipName.text = _currentEquip.Config.name;
            EquipedRole.text = string.Empty;
            Buttons.SetActive(_currentEquip.Config.subtype != 14 && _currentEquip.Config.subtype != 15);
            SetEquipProperty(_currentEquip);
        } else {
            DetailContainer.SetActive(false);
        }
    }

    /// <summary>
    /// Each attribute slot with a positive type shows strengthened plus base value, e.g. base 30
    /// and strengthened 12 give 42. Both value arrays must be at least as long as attr_type.
    /// </summary>
    void SetEquipProperty(GoodsNode node) {
        StringBuilder sb = new StringBuilder();
        int max = node.Config.attr_type.Count;
        int[] attributes = node.StrengthenedAttrs.attr_value;
        string format = "{0}+{1}";
        for (int i = 0; i < max; i++) {
            var attr = node.Config.attr_type[i];
            if (attr > 0) {
                sb.AppendLine(mySingleton<MyAttributesManager>.Instance.DescribeAttribute(attr, attributes[i] + node.Config.attr_value[i], format));
            }
        }
        Property.text = sb.ToString();

        Icon.SetData(node);
    }

    public void RefreshCurrent() {
        UpdateEquipProperty();
        EquipList.Refresh();
    }

    public void SelectEquip(int id, float duration = 0.4f) {
        HOTween.Kill(EquipList.ScrollableArea);
        for (int i = 0, t = _list.Count; i < t; ++i) {
            UIHeroes_EquipsGoods.Data data = _list[i] as UIHeroes_EquipsGoods.Data;
            if (data.Node != null && data.Node.Id == id) {
                // Rows hold 4 items, and the scroll target is the item's row over the last row.
                // For example, 10 items with i = 6 gives row 1 of last row 2, so 0.5; with 4 items
                // or fewer it stays 0.
                float rate = (t - 1) / 4 > 0 ? (float)(i / 4) / ((t - 1) / 4) : 0f;
                // When the scroll finishes, the grid cell holding that node id is clicked, as if
                // the user had selected it.
                HOTween.To(EquipList.ScrollableArea, duration, new TweenParms().Prop("Value", rate).Ease(EaseType.EaseInOutSine).OnComplete(delegate() {
                    foreach (var item in EquipList.Items) {
                        if ((item as UIHeroes_EquipsGoods).GoodsData.Node.Id == id) {
                            (item as UIHeroes_EquipsGoods).OnClick(item);
                            break;
                        }                        
                    }
                }));
                break;
            }
        }
    }

    #region ITutorialActivator implementation

    public TutorialActivatorID ActivatorID {
        get {
            return TutorialActivatorID.Heroes_Equips;
        }
    }

    /// <summary>
    /// Registers two triggers in order, for config.items[0] and [1]: the first list cell, then the
    /// equip menu's action button. The list must hold at least one item.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e) {
        int index = 0;
        EquipList.Refresh();
        TutorialTrigger_UI trigger = null;

        trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[index]);
        trigger.UIItem = (EquipList.Items[0] as UIHeroes_EquipsGoods).UIItem;
        mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
        ++index;


        trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[index]);
        trigger.UIItem = UIHeroes.Instance.MenuListEquip.UIItem_Action;
        mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);

        return true;
    }

    public void DeactiveTutorialUI() {
    }

    #endregion
}
