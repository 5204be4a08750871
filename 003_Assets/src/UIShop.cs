/*
 * Shop panel for one shop id, read through the overridable Shop_ID. Each activation runs
 * UpdateShopModule, which reads the cached shop info from MyShopManager, fills the goods grid and
 * shows a disappear countdown when the shop has one. It also writes the next refresh hour with
 * "today" or "tomorrow" and shows the balance of the shop's currency. When the countdown ends,
 * fresh shop info is requested from the server. The refresh button asks for confirmation first.
 * Clicking an item that still has stock opens the buy popup.
 */
using Misc.Core.Signals;
using proto;
using UnityEngine;

public class UIShop : UIPanelBase, IShopModule 
{
    public ShopID ID;
    public tk2dUIItem ButtonRefresh;
    public GridLayout Content;
    public TextMesh RefreshTime;
    public UITimerCounter DisappearTimerCounter;

    public TextMesh TextMoney;
    public tk2dSprite MoneyIcon;

    /// <summary>
    /// Shop info from the last UpdateShopModule; null if the manager had none for this shop.
    /// </summary>
    protected ShopInfo _shopInfo;

    protected override void _Awake()
    {
        Content.OnItemClick += OnContentItemClick;
        ButtonRefresh.OnClick += OnRefreshClick;
        if (DisappearTimerCounter != null)
        {
            DisappearTimerCounter.Format = MyLanguageManager.Instance.GetSysText("shop_disappear_time");
        }
    }

    protected override void _OnActived()
    {
        UpdateShopModule();
    }

    protected override void _OnMaskClick()
    {
        base._OnMaskClick();
        Close();
    }

    /// <summary>
    /// UIShopTabbed overrides this to pick the id from the selected tab.
    /// </summary>
    public virtual ShopID Shop_ID
    {
        get
        {
            return ID;
        }
    }

    public virtual void UpdateShopModule()
    {
        _shopInfo = MyShopManager.Instance.GetShopInfo(Shop_ID);

        if (_shopInfo != null)
        {
            Content.SetData(_shopInfo.GetGoodsList());

            // A disappear_time above 0 means the shop expires, so a countdown is shown when the
            // panel has a counter.
            if (_shopInfo.ShopData.disappear_time > 0)
            {
                if (DisappearTimerCounter != null)
                {
                    DisappearTimerCounter.gameObject.SetActive(true);
                    // Counts down the seconds left until disappear_time; reaching zero calls
                    // OnTimerCountDown.
                    DisappearTimerCounter.StartCountDown((int)_shopInfo.ShopData.disappear_time - ServerTime.Time, 0, OnTimerCountDown);
                    // The refresh label moves to x 140 while the countdown shows and back to x 0
                    // when it does not.
                    Vector3 vector = RefreshTime.transform.localPosition;
                    vector.x = 140;
                    RefreshTime.transform.localPosition = vector;
                }
            }
            else
            {
                if (DisappearTimerCounter != null)
                {
                    DisappearTimerCounter.gameObject.SetActive(false);
                    Vector3 vector = RefreshTime.transform.localPosition;
                    vector.x = 0;
                    RefreshTime.transform.localPosition = vector;
                } 
            }

            // Only the day of the month is compared, so any refresh on a different day reads
            // "tomorrow". For example, current day 5 and refresh day 6 gives "tomorrow".
            System.DateTime current = GameUtility.GetDateTime(ServerTime.Time);
            System.DateTime refresh = GameUtility.GetDateTime((int)_shopInfo.ShopData.refresh_time);

            RefreshTime.text = string.Format(MyLanguageManager.Instance.GetSysText("shop_next_refresh"), refresh.Hour
                , current.Day != refresh.Day ? MyLanguageManager.Instance.GetSysText("shop_tomorrow") : MyLanguageManager.Instance.GetSysText("shop_today"));
        }
        else if (Shop_ID == ShopID.Mystery)
        {
            Close();
        }

        if (TextMoney != null)
        {
            // Arena and Tower shops show their own coins; Vip and every other shop show gold.
            switch (Shop_ID)
            {
                case ShopID.Arena:
                    TextMoney.text = PlayerInfo.Instance.coin_arena.ToString();
                    break;
                case ShopID.Tower:
                    TextMoney.text = PlayerInfo.Instance.coin_tower.ToString();
                    break;
                case ShopID.Vip:
                    TextMoney.text = PlayerInfo.Instance.gold.ToString();
                    break;
                default:
                    TextMoney.text = PlayerInfo.Instance.gold.ToString();
                    break;
            }
        }
    }

    void OnTimerCountDown(object o = null)
    {
        MyNetManager.Instance.goodsController.GetShopInfo((int)Shop_ID);
    }

    void OnRefreshClick()
    {
        // With no shop info, the click does nothing.
        if (_shopInfo != null)
        {
            // Shows the refresh cost, the currency name and refresh_times. _shopInfo is read when
            // OK is pressed, not when the box opens.
            MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("shop_refresh_tint"),
                _shopInfo.ShopData.refresh_cost, GameUtility.GetMoneyTypeDesc(_shopInfo.Config.refresh_cost_type), _shopInfo.ShopData.refresh_times),
                UIMessageBoxType.OkCancel, (type) =>
                {
                    if (type == UIMessageBoxConfirmType.Ok) 
                    {
                        MyNetManager.Instance.goodsController.Shop_Refresh((int)_shopInfo.Id);
                    }
                });
        }
    }

    void OnContentItemClick(UIGridItem obj)
    {
        UIShopItem item = obj as UIShopItem;
        // Sold-out goods (num 0) ignore the click, matching the mask that UIShopItem shows for
        // them.
        if (item.Data.Data.num > 0)
        {
            UIShopPop pop = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_ShopPop, 0) as UIShopPop;
            pop.SetDetail(item.Data);
        }
    }
}
