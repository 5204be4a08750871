/*
 * Fills the detail view for a goods type: name, wrapped description, price, backpack count or
 * equip status, attribute text and icon. SetData stores the type, optional item and hero, then
 * calls UpdateInfo, which also runs on every refresh. For equipment, each attribute line adds the
 * item's strengthened value to the base value. The strengthen and upgrade buttons appear only when
 * that feature is enabled, the subtype is not excluded and a concrete item is shown.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;


public class UICraftDetail:UISubBase
{
    public TextMesh Name;
    public UIGoodsItem GoodsIcon;
    public TextMesh Count;
    public TextMesh Property;
    public tk2dSlicedSprite PropertyBg;
    public TextMesh Desc;

    public TextMesh Price;
    public TextMesh LabelSellPrice;


    public tk2dUIItem ButtonStrengthen;
    public tk2dUIItem ButtonUpgrade;


    private GoodsNode _goodsInfo;
    private GoodsTypeCollection _typeCollection;
    private HeroInfo _heroInfo;

    /// <summary>
    /// Indexed by the equipping hero's config color to tint the hero name in the count line.
    /// </summary>
    private string[] _heroColors = new string[]{"",
                                                "ffffffff",
                                                "199409ff",
                                                "0a77a4ff",
                                                "990fb2ff",
                                                "e9640cff",};

    protected override void _Awake()
    {
        base._Awake();

        LabelSellPrice.text = mySingleton<MyLanguageManager>.Instance.GetSysText("goods_sell_price");
        ButtonStrengthen.OnClick += OnStrengthClick;
        ButtonUpgrade.OnClick += OnUpgradeClick;

        // Hidden at start; UpdateInfo decides their visibility each time it runs.
        ButtonStrengthen.gameObject.SetActive(false);
        ButtonUpgrade.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the blacksmith on tab 0 with the current item.
    /// </summary>
    private void OnStrengthClick()
    {
        UIBlacksmith ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Blacksmith) as UIBlacksmith;
        ui.SetTab(0);
        ui.SetEquip(_goodsInfo);
    }

    /// <summary>
    /// Same as strengthen but opens tab 1.
    /// </summary>
    private void OnUpgradeClick()
    {
        UIBlacksmith ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Blacksmith) as UIBlacksmith;
        ui.SetTab(1);
        ui.SetEquip(_goodsInfo);
    }

    protected override void _SetShow()
    {
        base._SetShow();
        gameObject.SetActive(true);
    }


    protected override void _SetHide()
    {
        base._SetHide();
        gameObject.SetActive(false);
    }

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();
        UpdateInfo();
    }

    private void UpdateInfo()
    {
        // Nothing is drawn until SetData has supplied a type.
        if (_typeCollection == null)
        {
            return;
        }

        // Without a specific item, a node is built from the type config so the icon and the
        // attribute loop below still have a GoodsNode to read.
        GoodsNode goods = _goodsInfo != null ? _goodsInfo : new GoodsNode().Init(0,
                                                                                _typeCollection.Config.id,
                                                                                1,
                                                                                0,
                                                                                1,
                                                                                0,
                                                                                _typeCollection.Config, -1);

        Name.text = _typeCollection.Config.name;

        // Escape sequences in the config text are unescaped before WarpWord is applied with a
        // width of 26.
        Desc.text = StringUtil.WarpWord(Regex.Unescape(_typeCollection.Config.desc), 26);

        Price.text = _typeCollection.Config.price.ToString();

        // The type view shows how many are in the backpack. The item view shows which hero, if
        // any, has it equipped.
        if (_goodsInfo == null)
        {

            Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_count"), _typeCollection.Count);
        }
        else
        {
            HeroInfo heroInfo = mySingleton<MyHeroManager>.Instance.getHeroInfo(_goodsInfo.HeroID);
            if (heroInfo == null)
            {
                Count.text = mySingleton<MyLanguageManager>.Instance.GetSysText("equip_unequipped");
            }
            else
            {
                // The hero name is wrapped in a rich-text color tag whose hex value comes from
                // _heroColors.
                Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("equip_equipped"),
                                            string.Format("<color=#{0}>{1}</color>",
                                                            _heroColors[(int)heroInfo.heroConfig.color],
                                                            heroInfo.heroConfig.name));
                                                                        }
        }



        String attr = String.Empty;

        // Reset on every update so non-equipment types never keep the buttons from an earlier
        // item.
        ButtonStrengthen.gameObject.SetActive(false);
        ButtonUpgrade.gameObject.SetActive(false);

        switch (_typeCollection.Config.type)
        {
            case GoodsType.Equip:

                int count = _typeCollection.Config.attr_type.Count;
                int[] strengthValues = goods.StrengthenedAttrs.attr_value;
                String formatStr = "{0}+{1}";

                // Entries with attribute type 0 or less are skipped. Example: base value 100 and
                // strengthened value 20 pass 120 to DescribeAttribute. A newline follows every
                // entry except the last index.
                for (int i = 0; i < count; i++)
                {
                    int type = goods.Config.attr_type[i];
                    if (type > 0)
                    {
                        attr += mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type, strengthValues[i] + goods.Config.attr_value[i], formatStr);
                        if (i < (count - 1))
                        {
                            attr += "\n";
                        }
                    }
                }

                // Types with either of these two subtypes never show the blacksmith buttons.
                Boolean containsJewelHole = _typeCollection.Config.subtype == 14 || _typeCollection.Config.subtype == 15;
                // Requires the blacksmith tab feature to be enabled, a subtype that is not
                // excluded, and a concrete item, because the blacksmith receives _goodsInfo.
                ButtonStrengthen.gameObject.SetActive(
                    mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled(UIConfig.ui_Blacksmith, (int)BlackSmithTabIndex.EquipStrengthen)
                    && ! containsJewelHole
                    && _goodsInfo != null);
                ButtonUpgrade.gameObject.SetActive(
                    mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled(UIConfig.ui_Blacksmith, (int)BlackSmithTabIndex.EquipUpgrade)
                    && !containsJewelHole
                    && _goodsInfo != null);
                break;
            case GoodsType.Fragments:
                attr = StringUtil.WarpWord(Regex.Unescape(_typeCollection.Config.attr_desc), 26);
                break;
            case GoodsType.Consumable:
                // Both branches end with the same wrapped attr_desc text as the default case.
                if(_typeCollection.Config.subtype == 10 || _typeCollection.Config.subtype == 11)
                {
                    attr = StringUtil.WarpWord(Regex.Unescape(_typeCollection.Config.attr_desc), 26);
                }
                else
                {
                    goto default;
                }
                break;
            default:
                attr = StringUtil.WarpWord(Regex.Unescape(_typeCollection.Config.attr_desc), 26);
                break;
        }
        Property.text = attr;

        GoodsIcon.SetData(goods);
    }

    public GoodsNode Info { get { return _goodsInfo; } }


    /// <summary>
    /// Stores all three values and redraws at once; a null type leaves the previous display in
    /// place.
    /// </summary>
    public void SetData(GoodsTypeCollection typeCollection, GoodsNode goodsInfo, HeroInfo heroInfo)
    {

        _goodsInfo = goodsInfo;

        _typeCollection = typeCollection;

        _heroInfo = heroInfo;

        UpdateInfo();
    }
}
