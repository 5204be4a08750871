/*
 * Shop panel with tabs: the selected tab index picks the shop id and currency from the parallel
 * arrays ShopIDList and MoneyTypeList. SetTab queues a tab for the next activation. On activation,
 * the tower and arena tabs show only when their features are enabled, and the queued tab is
 * applied while the change handler is detached. After that, base activation runs a single update.
 * Changing tabs resets the scroll position and reloads the shop.
 */
using Misc.Core.Signals;
using proto;
using UnityEngine;


public class UIShopTabbed : UIShop, ITabbed
{
    public tk2dUIToggleButtonGroup TabButton;
    public ShopID[] ShopIDList;
    public MoneyType[] MoneyTypeList;

    /// <summary>
    /// -1 means no queued tab.
    /// </summary>
    private int _tabIndex = -1;

    protected override void _Awake()
    {
        base._Awake();
        TabButton.OnChange += OnTabChange;
    }

    protected override void _OnActived()
    {
        // Detached so that setting SelectedIndex below cannot start a second update before
        // base._OnActived runs one.
        TabButton.OnChange -= OnTabChange;
        TabButton.ToggleBtns[1].gameObject.SetActive(MyFeatureManager.Instance.CheckFeatureEnabled(UIConfig.ui_Tower, 0));
        TabButton.ToggleBtns[2].gameObject.SetActive(MyFeatureManager.Instance.CheckFeatureEnabled(UIConfig.ui_Arena, 0));

        if (_tabIndex >= 0)
        {
            TabButton.SelectedIndex = _tabIndex;
            _tabIndex = -1;
        }
        TabButton.OnChange += OnTabChange;
        base._OnActived();
    }

    void OnTabChange(tk2dUIToggleButtonGroup obj)
    {
        Content.ScrollableArea.Value = 0;
        UpdateShopModule();
    }

    public override ShopID Shop_ID
    {
        get
        {
            return ShopIDList[TabButton.SelectedIndex];
        }
    }

    public override void UpdateShopModule()
    {
        // The currency comes from MoneyTypeList at the same index as the shop id.
        MoneyType type = MoneyTypeList[TabButton.SelectedIndex];
        switch (type)
        {
            case MoneyType.Gold:
                TextMoney.text = PlayerInfo.Instance.gold.ToString();
                break;
            case MoneyType.ArenaCoin:
                TextMoney.text = PlayerInfo.Instance.coin_arena.ToString();
                break;
            case MoneyType.TowerCoin:
                TextMoney.text = PlayerInfo.Instance.coin_tower.ToString();
                break;
        }

        // The icon sprite is named by the currency's numeric value.
        MoneyIcon.SetSprite("money_icon_" + (int)type);

        base.UpdateShopModule();
    }

    public void SetTab(int index)
    {
        _tabIndex = index;
    }
}
