/*
 * Buy popup for one ShopGoods. SetDetail stores the goods and fills the stock, price, name,
 * description, owned count and attribute text. The button sends a buy request with the shop, shop
 * goods id and goods type id, then closes the popup. Equipment lists its attributes, each
 * combining base and strengthened values; other goods show their attribute description instead.
 */
using UnityEngine;

public class UIShopPop : UIPopBase
{
    public TextMesh GoodsName;
    public UIGoodsItem GoodsIcon;
    public TextMesh GoodsCount;
    public TextMesh GoodsProperty;
    public tk2dSlicedSprite PropertyBg;
    public TextMesh GoodsDesc;
    public tk2dSprite PriceTypeIcon;
    public TextMesh GoodsPrice;
    public TextMesh GoodsNumber;
    public tk2dUIItem ButtonSingle;
    public TextMesh ButtonText;

    private ShopGoods _Info;

    protected override void _Awake()
    {
        base._Awake();

        ButtonSingle.OnClickUIItem += OnButtonClick;
        ButtonText.text = MyLanguageManager.Instance.GetSysText("shop_button_buy");
    }

    public void SetDetail(ShopGoods info)
    {
        _Info = info;
        UpdateInfo();
    }

    private void OnButtonClick(tk2dUIItem item)
    {
        if (_Info != null)
        {
            MyNetManager.Instance.goodsController.Shop_BuyGoods((int)_Info.Shop, _Info.Data.shop_goods_id, _Info.Data.goods_tid);
        }

        // Closes even when no goods were set.
        Close();
    }

    void UpdateInfo()
    {
        if (_Info == null)
        {
            return;
        }

        // Shows the remaining stock for this goods.
        GoodsNumber.text = string.Format(MyLanguageManager.Instance.GetSysText("shop_buy_number"), _Info.Data.num.ToString());
        PriceTypeIcon.SetSprite("money_icon_" + _Info.Data.price_type);
        GoodsPrice.text = _Info.Data.price.ToString();

        GoodsName.text = _Info.Node.Config.name;
        // Regex.Unescape turns escape sequences in the config text into real characters before the
        // text goes to StringUtil.Seperate with 12 and a newline.
        GoodsDesc.text = StringUtil.Seperate(System.Text.RegularExpressions.Regex.Unescape( _Info.Node.Config.desc), 12, "\n");
        // A negative owned count is shown as 0.
        GoodsCount.text = string.Format(MyLanguageManager.Instance.GetSysText("backpack_count"), Mathf.Max(0, MyGoodsManager.Instance.GetCountByTypeID(_Info.Node.TypeId)));
        
        string attr = string.Empty;
        
        switch (_Info.Node.Config.type)
        {
            case GoodsType.Equip:
                // attr_type, attr_value and the strengthened values are indexed together by i.
                int attr_count = _Info.Node.Config.attr_type.Count;
                int[] strengthen_value = _Info.Node.StrengthenedAttrs.attr_value;
                string format = "{0}+{1}";
                
                for (int i = 0; i < attr_count; i++)
                {
                    int type = _Info.Node.Config.attr_type[i];
                    // Attribute slots with type 0 or below are skipped.
                    if (type > 0)
                    {
                        // The value passed is the strengthened bonus plus the base value, e.g.
                        // base 50 and bonus 10 give 60, with the format "{0}+{1}".
                        attr += MyAttributesManager.Instance.DescribeAttribute(type, strengthen_value[i] + _Info.Node.Config.attr_value[i], format);
                        // A newline goes after each written attribute except one at the last
                        // index.
                        if (i < attr_count - 1)
                        {
                            attr += "\n";
                        }
                    }
                }
                
                break;
            // Fragments and all other types show the unescaped attr_desc, wrapped with width 26.
            case GoodsType.Fragments:
                attr = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Node.Config.attr_desc), 26);
                break;
            default:
                attr = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Node.Config.attr_desc), 26);
                break;
        }
        
        GoodsProperty.text = attr;
        GoodsIcon.SetData(_Info.Node);
    }
}
