/*
 * Slide-in pane that shows one goods item and maps up to two action buttons onto it. SetDetail
 * stores the item, slides the pane in through Moving and calls UpdateInfo. UpdateInfo fills the
 * texts, picks one or two buttons from the goods type and records each button's action in
 * ButtonFuncs. OnButtonClick looks that action up and either opens another screen for the item or
 * sends a request through goodsController. Show, Hide and Reset only move the Moving component,
 * and IsShow reads its state.
 */
using UnityEngine;
using proto;
using System.Collections.Generic;

public class UIGoodsDetail : MonoBehaviour
{
    public TextMesh Name;
    public UIGoodsItem GoodsIcon;
    public TextMesh Count;
    public TextMesh Property;
    public tk2dSlicedSprite PropertyBg;
    public TextMesh Desc;
    public TextMesh Price;
    public tk2dUIItem ButtonSingle;
    public tk2dUIItem ButtonLeft;
    public tk2dUIItem ButotnRight;
    public UIMoving Moving;
    
    private GoodsNode _Info;

    private bool _IsShow;

    /// <summary>
    /// Each name doubles as the language key for its button label, so renaming a value changes
    /// which text is looked up.
    /// </summary>
    public enum ButtonFunc
    {
        backpack_sell,
        backpack_use_consumable,
        backpack_equip,
        backpack_compose,
        backpack_box,
        backpack_handbook
    };
    /// <summary>
    /// Filled by SetButtonFunc during UpdateInfo and overwritten each time. A button with no entry
    /// does nothing when clicked.
    /// </summary>
    private readonly Dictionary<tk2dUIItem, ButtonFunc> ButtonFuncs = new Dictionary<tk2dUIItem, ButtonFunc>();

    void Awake()
    {
        ButtonSingle.OnClickUIItem += OnButtonClick;
        ButtonLeft.OnClickUIItem += OnButtonClick;
        ButotnRight.OnClickUIItem += OnButtonClick;
    }
    /// <summary>
    /// Show is guarded by Moving.IsShow, so calling this on a pane that is already shown only
    /// redraws it. UpdateInfo may still hide the pane for a null item or one with HeroID above
    /// zero.
    /// </summary>
    public void SetDetail(GoodsNode info)
    {
        _Info = info;
        if (!_IsShow)
        {
            Show();
        }
        UpdateInfo();
    }

    public void SetSingleButton()
    {
        ButtonSingle.gameObject.SetActive(true);
        ButtonLeft.gameObject.SetActive(false);
        ButotnRight.gameObject.SetActive(false);
    }
    public void SetDoubleButton()
    {
        ButtonSingle.gameObject.SetActive(false);
        ButtonLeft.gameObject.SetActive(true);
        ButotnRight.gameObject.SetActive(true);
    }
    void OnButtonClick(tk2dUIItem item)
    {
        ButtonFunc func;
        if (ButtonFuncs.TryGetValue(item, out func))
        {
            switch (func)
            {
                case ButtonFunc.backpack_equip:
                    {
                        var heroList = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ConsumableHeroList) as UIConsumableHerolist;
                        heroList.SetGoodsInfo(_Info);
                        break;
                    }
                case ButtonFunc.backpack_sell:
                    {
                        var goodsSell = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GoodsSell) as UIGoodsSell;
                        goodsSell.SetGoodsInfo(_Info);
                        break;
                    }
                case ButtonFunc.backpack_use_consumable:
                    {
                        // Subtype 11 opens the heroes screen instead of sending a request. Other
                        // consumables use one unit of this exact item by Id.
                        if (_Info.Config.subtype == 11)
                        {
                            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Heroes);
                        }
                        else
                        {
                            mySingleton<MyNetManager>.Instance.goodsController.UseGoodsConsumables(_Info.Id, 1);
                        }
                        break;
                    }
                case ButtonFunc.backpack_compose:
                    {
                        // The recipe is found by this item's TypeId as a material. A max_count
                        // above zero composes one, zero or less shows a tint, and no recipe does
                        // nothing.
                        var config = MyGoodsManager.Instance.GetComposeConfigByMaterialId(_Info.TypeId);
                        if (config != null)
                        {
                            if (config.max_count > 0)
                            {
                                mySingleton<MyNetManager>.Instance.goodsController.GoodsCompose(config, 1);
                            }
                            else
                            {
                                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("compose_material_notenough"));
                            }
                        }
                        break;
                    }
                case ButtonFunc.backpack_box:
                    {
                        if (_Info.Config.subtype == 11)
                        {
                            // Subtype 11 opens through another goods type, this config id minus
                            // 1000. For example, config id 5011 checks type 4011 and opens the
                            // first instance in that collection; if none exists, a tint is shown.
                            if (MyGoodsManager.Instance.GetCountByTypeID(_Info.Config.id - 1000) > 0)
                            {
                                var collection = MyGoodsManager.Instance.GetCollection(_Info.Config.id - 1000);
                                mySingleton<MyNetManager>.Instance.goodsController.UseBox(collection.List.First.Value.Id);
                            }
                            else
                            {
                                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("goods_box_error"));
                            }
                        }
                        else
                        {
                            // Other boxes are opened by their own Id.
                            mySingleton<MyNetManager>.Instance.goodsController.UseBox(_Info.Id);
                        }
                        break;
                    }
                case ButtonFunc.backpack_handbook:
                    {
                        if (_Info.Config.type == GoodsType.Equip)
                        {
                            // A layer is created before the handbook screen is shown. Goods that
                            // are not equipment do nothing here.
                            mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
                            var handbook = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Handbook_Equip) as UIHandbook_Equip;
                            handbook.SetData(MyGoodsManager.Instance.GetCollection(_Info.Config.id));
                        }
                        break;
                    }
            }
        }
    }

    private void SetButtonFunc(tk2dUIItem button, ButtonFunc func)
    {
        // The label goes on the first TextMesh under the button, looked up by the enum name. The
        // indexer assignment replaces any earlier action for that button.
        var text = button.GetComponentInChildren<TextMesh>();
        text.text = mySingleton<MyLanguageManager>.Instance.GetSysText(func.ToString());
        ButtonFuncs[button] = func;
    }

    void UpdateInfo()
    {
        // A null item, or one with HeroID above zero, hides the pane and leaves the old texts.
        if (_Info == null || _Info.HeroID > 0)
        {
            Hide();
            return;
        }
        Name.text = _Info.Config.name;
        // Escape sequences in the description are unescaped, then wrapped by StringUtil.WarpWord
        // with 26; attr_desc gets the same treatment below.
        Desc.text = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Config.desc), 26);
        Price.text = _Info.Config.price.ToString();
        // Count shows only for stackable goods; a max_overlap of 1 leaves it empty.
        Count.text = _Info.Config.max_overlap > 1 ? string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_count"), _Info.Number) : string.Empty;
        string propString = string.Empty;
        switch (_Info.Config.type)
        {
            case GoodsType.Equip:
                {
                    // Each attribute slot with a type above zero describes base plus strengthened
                    // value, so a base of 50 with +10 describes 60. strenAttributes must be at
                    // least as long as attr_type.
                    int count = _Info.Config.attr_type.Count;
                    int[] strenAttributes = _Info.StrengthenedAttrs.attr_value;
                    string newFormat = "{0}+{1}";
                    for (int i = 0; i < count; i++)
                    {
                        int attributeType = _Info.Config.attr_type[i];
                        if (attributeType > 0)
                        {
                            propString += mySingleton<MyAttributesManager>.Instance.DescribeAttribute(attributeType, (strenAttributes[i] + _Info.Config.attr_value[i]), newFormat);
                            if (i < count - 1) propString += "\n";
                        }
                    }
                    // Equipment gets sell on the left and handbook on the right.
                    SetDoubleButton();
                    SetButtonFunc(ButtonLeft, ButtonFunc.backpack_sell);
                    SetButtonFunc(ButotnRight, ButtonFunc.backpack_handbook);
                    break;
                }
            case GoodsType.Fragments:
                {
                    propString = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Config.attr_desc), 26);
                    SetDoubleButton();
                    SetButtonFunc(ButtonLeft, ButtonFunc.backpack_sell);
                    SetButtonFunc(ButotnRight, ButtonFunc.backpack_compose);
                }
                break;
            case GoodsType.Consumable:
                
                // Consumable subtypes 10 and 11 get sell and use; any other subtype gets sell
                // alone on the single button.
                if (_Info.Config.subtype == 10 || _Info.Config.subtype == 11)
                {
                    propString = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Config.attr_desc), 26);
                    SetDoubleButton();
                    SetButtonFunc(ButtonLeft, ButtonFunc.backpack_sell);
                    SetButtonFunc(ButotnRight, ButtonFunc.backpack_use_consumable);
                }
                else
                {
                    propString = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Config.attr_desc), 26);
                    SetSingleButton();
                    SetButtonFunc(ButtonSingle, ButtonFunc.backpack_sell);
                }
                break;
            case GoodsType.Box:
                propString = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Config.attr_desc), 26);
                SetDoubleButton();
                SetButtonFunc(ButtonLeft, ButtonFunc.backpack_sell);
                SetButtonFunc(ButotnRight, ButtonFunc.backpack_box);
                break;
            default:
                propString = StringUtil.WarpWord(System.Text.RegularExpressions.Regex.Unescape(_Info.Config.attr_desc), 26);
                SetSingleButton();
                SetButtonFunc(ButtonSingle, ButtonFunc.backpack_sell);
                break;
        }
        Property.text = propString;
        GoodsIcon.SetData(_Info);
    }

    public GoodsNode Info { get { return _Info; } }

    /// <summary>
    /// Slides back to OriginPosition only if the pane is not already shown.
    /// </summary>
    public void Show()
    {
        if (!Moving.IsShow)
        {
            Moving.Show();
            Moving.MoveTo(Moving.OriginPosition);
        }
    }

    public void Hide()
    {
        if (Moving.IsShow)
        {
            // Slides to the absolute x of -1000 and hides only once the move ends.
            Vector3 xoffset = Moving.OriginPosition;
            xoffset.x = -1000;
            Moving.MoveTo(xoffset, Moving.Hide);
        }
    }

    public void Reset()
    {
        // Unlike Hide, this shifts x by -1000 from the origin and hides at once, without waiting
        // for the move.
        Vector3 xoffset = Moving.OriginPosition;
        xoffset.x -= 1000;
        Moving.MoveTo(xoffset);
        Moving.Hide();
    }

    /// <summary>
    /// Reads Moving's state, not the _IsShow field.
    /// </summary>
    public bool IsShow { get { return Moving.IsShow; } }
}
