/*
 * Shop tab for ShopID.VipGift. Each refresh requests fresh shop info from the server and redraws
 * at once from whatever MyShopManager already holds; UpdateShopModule can be called again to
 * redraw. Nothing is drawn while no shop info is cached.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UICharge_GiftShop : UISubBase,IShopModule{
    public GridLayout Content;
    public TextMesh RefreshTime;

    private ShopInfo _shopInfo;

    protected override void _SetShow()
    {
        base._SetShow();

        gameObject.SetActive(true);

        Refresh();
    }

    protected override void _SetHide()
    {
        base._SetHide();
        gameObject.SetActive(false);
    }

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();

        mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo((int)Shop_ID);
        UpdateShopModule();
    }

    public void UpdateShopModule()
    {
        _shopInfo = MyShopManager.Instance.GetShopInfo(Shop_ID);

        if (_shopInfo != null)
        {
            List<IGridDataHolder> list = _shopInfo.GetGoodsList();
            // Sorts ascending by vip_limit, e.g. limits 5, 0, 2 are listed as 0, 2, 5.
            list.Sort((x, y) => {
                return (x as ShopGoods).Data.vip_limit - (y as ShopGoods).Data.vip_limit;
            });
            Content.SetData(list);

            // The label gets the hour of refresh_time and a tomorrow or today word, chosen only by
            // whether its day of month differs from the server time's.
            System.DateTime now = GameUtility.GetDateTime(ServerTime.Time);
            System.DateTime prev = GameUtility.GetDateTime(_shopInfo.ShopData.refresh_time);
            RefreshTime.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("shop_next_refresh"), prev.Hour,
                now.Day != prev.Day ? mySingleton<MyLanguageManager>.Instance.GetSysText("shop_tomorrow") : mySingleton<MyLanguageManager>.Instance.GetSysText("shop_today"));
        }

    }

    public ShopID Shop_ID
    {
        get { return ShopID.VipGift; }
    }
}
