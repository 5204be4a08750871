/*
 * Grid cell for one ShopGoods. DoSetData draws the icon, price, name, discount badge and sold-out
 * mask. A click passes the cell to the grid's OnClick, which UIShop handles by reading Data.
 */
using Misc.Core.Signals;
using proto;
using UnityEngine;

public class UIShopItem : UIGridItem
{
    public UIGoodsItem Icon;
    public tk2dSprite PriceTypeIcon;
    public TextMesh PriceCount;
    public TextMesh Name;
    public TextMesh Discount;
    public tk2dUIItem UIItem;
    public GameObject None_Mask;

    private ShopGoods _data;

    void Awake()
    {
        UIItem.OnClick += OnItemClicked;
    }

    void OnItemClicked()
    {
        OnClick(this);
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as ShopGoods;
        // Data that is not a ShopGoods leaves the visuals as they were, with Data set to null.
        if (_data == null)
        {
            return;
        }

        // The mask shows only when stock is exactly 0.
        None_Mask.SetActive(_data.Data.num == 0);

        Icon.SetData(_data.Node);

        PriceTypeIcon.SetSprite("money_icon_" + _data.Data.price_type);
        PriceCount.text = _data.Data.price.ToString();
        Name.text = _data.Node.Config.name;

        // The discount badge shows only for values 1 to 9; for example, 8 shows, while 0 or 10
        // hides it.
        if (_data.Data.discount > 0 && _data.Data.discount < 10)
        {
            Discount.text = string.Format(MyLanguageManager.Instance.GetSysText("shop_discount_text"), _data.Data.discount);
            Discount.gameObject.SetActive(true);
        }
        else
        {
            Discount.gameObject.SetActive(false);
        }
    }

    public ShopGoods Data
    {
        get
        {
            return _data;
        }
    }
}
