/*
 * Shows a handbook panel with two main tabs: heroes (index 0) and equipment (index 1). Each main
 * tab has sub-tabs that filter its grid. Awake wires the tab and grid events. Activation or any
 * tab change calls Refresh, which shows the chosen page's widgets, fills its grid through
 * SetHeroList or SetEquipList, and slides ContainerList sideways. Both source lists are built once
 * from the managers, then sorted and filtered on each refresh. Clicking a grid item opens a hero
 * or equipment detail panel with that item's data.
 */
using UnityEngine;
using Holoville.HOTween;
using System.Collections.Generic;

public class UIHandBook : UIPanelBase
{
    public GridLayout Content_Equips;
    public GridLayout Content_Heroes;
    public tk2dUIToggleButtonGroup TabEquips;
    public tk2dUIToggleButtonGroup TabHeroes;
    public tk2dUIToggleButtonGroup TabButton;
    public Transform ContainerList;
    public GameObject TitleHero;
    public GameObject TitleEquip;

    /// <summary>
    /// The main tab button currently raised to y 0. OnTabChange lowers it back to y 250 when
    /// another tab is chosen.
    /// </summary>
    tk2dUIToggleButton _tabSelectedButton;

    /// <summary>
    /// Full hero and equipment lists, filled once on first use. The _mlist pair are scratch lists
    /// that are cleared and refilled whenever a sub-tab other than 0 filters them.
    /// </summary>
    List<IGridDataHolder> _listHeroes = new List<IGridDataHolder>();
    List<IGridDataHolder> _listEquips = new List<IGridDataHolder>();
    List<IGridDataHolder> _mlistHeroes = new List<IGridDataHolder>();
    List<IGridDataHolder> _mlistEquips = new List<IGridDataHolder>();
    protected override void _Awake()
    {
        base._Awake();

        // Starts with no main tab selected, so the first Refresh falls into its default branch and
        // selects tab 0.
        TabButton.SelectedIndex = -1;
        TabButton.OnChange += OnTabChange;
        TabEquips.OnChange += OnSubTabChange;
        TabHeroes.OnChange += OnSubTabChange;
        Content_Equips.OnItemClick += OnItemClick;
        Content_Heroes.OnItemClick += OnItemClick;
    }

    /// <summary>
    /// Hero takes precedence over Collection when both are set. Grid items of any other type are
    /// ignored.
    /// </summary>
    private void OnItemClick(UIGridItem obj)
    {
        UIHandbook_Item item = obj as UIHandbook_Item;
        if (item == null)
        {
            return;
        }

        if (item.Hero != null)
        {
            UIHandbook_Hero heroDetails = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Handbook_Hero) as UIHandbook_Hero;
            heroDetails.SetData(item.Hero);
        }
        else if (item.Collection != null)
        {
            UIHandbook_Equip equipDetails = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Handbook_Equip) as UIHandbook_Equip;
            equipDetails.SetData(item.Collection);
        }
    }

    void OnSubTabChange(tk2dUIToggleButtonGroup obj)
    {
        Refresh();
    }

    void OnTabChange(tk2dUIToggleButtonGroup obj)
    {
        // Tweens on a button are killed before new ones start, so a quick second click does not
        // leave two tweens moving the same transform. Both moves take 0.3 s with an ease-out-back.
        Vector3 pos = new Vector3();
        if (_tabSelectedButton != null)
        {
            HOTween.Kill(_tabSelectedButton.transform);
            pos = _tabSelectedButton.transform.localPosition;
            pos.y = 250f;
            HOTween.To(_tabSelectedButton.transform, 0.3f, new TweenParms().Prop("localPosition", pos).Ease(EaseType.EaseOutBack));
        }
        _tabSelectedButton = obj.SelectedToggleButton;
        if (_tabSelectedButton != null)
        {
            HOTween.Kill(_tabSelectedButton.transform);
            pos = _tabSelectedButton.transform.localPosition;
            pos.y = 0;
            HOTween.To(_tabSelectedButton.transform, 0.3f, new TweenParms().Prop("localPosition", pos).Ease(EaseType.EaseOutBack));
        }

        // Only main-tab changes animate. Sub-tab changes and activation refresh without the slide.
        Refresh(true);
    }

    protected override void _OnActived()
    {
        base._OnActived();
        Refresh();
    }

    /// <summary>
    /// Activates the selected page's sub-tab group, grid and title, then fills that grid. The other
    /// grid stays active until SetListEnabled runs, so both are drawn while ContainerList slides to
    /// x = -850 * index (0 for heroes, -850 for equipment).
    /// </summary>
    public void Refresh(bool WithAnimation = false)
    {
        switch (TabButton.SelectedIndex)
        {
            case 0:
                TabEquips.gameObject.SetActive(false);
                TabHeroes.gameObject.SetActive(true);
                Content_Heroes.gameObject.SetActive(true);
                TitleHero.SetActive(true);
                TitleEquip.SetActive(false);
                SetHeroList(WithAnimation);
                break;
            case 1:
                TabHeroes.gameObject.SetActive(false);
                TabEquips.gameObject.SetActive(true);
                Content_Equips.gameObject.SetActive(true);
                TitleHero.SetActive(false);
                TitleEquip.SetActive(true);
                SetEquipList(WithAnimation);
                break;
            // An out-of-range index is reset to tab 0, and this call returns without filling a
            // list or moving the container.
            default:
                TabButton.SelectedIndex = 0;
                return;
        }

        if (WithAnimation)
        {
            HOTween.Kill(ContainerList);
            // SetListEnabled runs on completion, so the page sliding out stays visible until the
            // 0.2 s move ends.
            HOTween.To(ContainerList, 0.2f, new TweenParms().Prop("localPosition", new Vector3(-850 * TabButton.SelectedIndex, 0)).OnComplete(SetListEnabled));
        }
        else
        {
            SetListEnabled();
        }
    }

    /// <summary>
    /// Hides whichever grid is off-screen for the current main tab. Any other index leaves both
    /// grids as they are.
    /// </summary>
    void SetListEnabled()
    {
        switch (TabButton.SelectedIndex)
        {
            case 0:
                Content_Equips.gameObject.SetActive(false);
                break;
            case 1:
                Content_Heroes.gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }
    void SetHeroList(bool WithAnimation = false)
    {
        // Filled only while empty; once filled, later calls reuse it unchanged. Heroes whose
        // is_hide is not 0 are skipped.
        if (_listHeroes.Count == 0)
        {
            foreach (var pair in mySingleton<MyHeroManager>.Instance.GetHeroList())
            {
                if (pair.Value.heroConfig.is_hide == 0)
                {
                    _listHeroes.Add(pair.Value);
                }
            }
        }

        // An out-of-range sub-tab is reset to 0, and the grid is left as it was for this call.
        if (TabHeroes.SelectedIndex < 0 || TabHeroes.SelectedIndex >= TabHeroes.ToggleBtns.Length)
        {
            TabHeroes.SelectedIndex = 0;
            return;
        }

        // Sub-tab 0 shows every hero. Sub-tab n shows heroes whose heroConfig.row equals n; for
        // example, tab 2 keeps row 2 heroes.
        if (TabHeroes.SelectedIndex > 0)
        {
            _mlistHeroes.Clear();
            foreach (IGridDataHolder item in _listHeroes)
            {
                HeroInfo info = item as HeroInfo;
                if (info.heroConfig.row == TabHeroes.SelectedIndex)
                {
                    _mlistHeroes.Add(info);
                }
            }
            _mlistHeroes.Sort(HeroComparar);
            Content_Heroes.SetData(_mlistHeroes);
        }
        else
        {
            _listHeroes.Sort(HeroComparar);
            Content_Heroes.SetData(_listHeroes);
        }
        if (WithAnimation)
        {
            // Scrolls the grid back to Value 0 after a 0.2 s delay, which equals the duration of
            // the container slide.
            HOTween.To(Content_Heroes.ScrollableArea, 0.2f, new TweenParms().Prop("Value", 0).Delay(0.2f));
        }
    }

    /// <summary>
    /// Orders by color descending, then by id descending. Color 4 sorts before color 3, and with
    /// equal color, id 20 sorts before id 10.
    /// </summary>
    int HeroComparar(IGridDataHolder x, IGridDataHolder y)
    {
        int index = 0;
        HeroInfo datax = x as HeroInfo;
        HeroInfo datay = y as HeroInfo;
        index = (int)datay.heroConfig.color - (int)datax.heroConfig.color;
        if (index == 0)
        {
            index = datay.heroConfig.id - datax.heroConfig.id;
        }
        return index;
    }

    void SetEquipList(bool WithAnimation = false)
    {
        // Collected once from every goods collection of type Equip, then reused like the hero
        // list.
        if (_listEquips.Count == 0)
        {
            MyGoodsManager.Instance.ForEachCollections(delegate(GoodsTypeCollection col)
            {
                if (col.Config.type == GoodsType.Equip)
                {
                    _listEquips.Add(col);
                }
            });
        }

        if (TabEquips.SelectedIndex < 0 || TabEquips.SelectedIndex >= TabEquips.ToggleBtns.Length)
        {
            TabEquips.SelectedIndex = 0;
            return;
        }

        // Sub-tab n keeps equipment whose subtype is n + 9, so tab 1 matches subtype 10. Tab 0
        // shows all equipment.
        if (TabEquips.SelectedIndex > 0)
        {
            _mlistEquips.Clear();
            foreach (IGridDataHolder item in _listEquips)
            {
                GoodsTypeCollection info = item as GoodsTypeCollection;
                if (info.Config.subtype == TabEquips.SelectedIndex + 9)
                {
                    _mlistEquips.Add(info);
                }
            }
            _mlistEquips.Sort(EquipComparar);
            Content_Equips.SetData(_mlistEquips);
        }
        else
        {
            _listEquips.Sort(EquipComparar);
            Content_Equips.SetData(_listEquips);
        }
        if (WithAnimation)
        {
            HOTween.To(Content_Equips.ScrollableArea, 0.2f, new TweenParms().Prop("Value", 0).Delay(0.2f));
        }
    }
    /// <summary>
    /// Orders equipment by config id descending; for example, id 300 sorts before id 120.
    /// </summary>
    int EquipComparar(IGridDataHolder x, IGridDataHolder y)
    {
        int index = 0;
        GoodsTypeCollection datax = x as GoodsTypeCollection;
        GoodsTypeCollection datay = y as GoodsTypeCollection;

        index = datay.Config.id - datax.Config.id;
        return index;
    }

    /// <summary>
    /// Members a handbook detail panel exposes. UIHandbook_Equip implements them over a goods
    /// collection.
    /// </summary>
    public interface IHandbookDetails
    {
        void Refresh();
        void SetData(IGridDataHolder data);
        void ShowGain();
        void ShowDetail();
        IGridDataHolder Data { get; }
    }
}
