/*
 * A held-down tip that describes one goods config. The config is wrapped in a GoodsNode to fill
 * the icon, name, price and level text. Price is hidden when not positive, and level is blank
 * unless above 1. Equipment gets one line per attribute that includes its strengthened value;
 * every other type gets its unescaped attr_desc wrapped at 28. The description background and Back
 * are then resized from the line count, and the tip can be moved up by however much Back grew.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class GoodsTips : DockedTips
{
	public TextMesh TextName;
	public TextMesh TextLevel;
	public TextMesh TextPrice;
	public UIGoodsItem GoodsIcon;
	public TextMesh TextDesc;
    public tk2dSlicedSprite DescBg;
    public tk2dSlicedSprite Back;

    private GoodsConfig _data;
    private GoodsNode _Info;

    private float _backHeight;
    private Vector3 _originPos;
    public bool AdjustLocalposition = true;

    protected override void _SetData(ITipData value)
    {
        // Captured on every call before any resize, so a second call measures growth against the
        // size and position that the first call left.
        _originPos = this.transform.localPosition;
        _backHeight = Back.dimensions.y;

        _data = value as GoodsConfig;
        if (_data == null)
        {
            // Data that is null or not a GoodsConfig leaves the previous contents shown.
            return;
        }

        _Info = new GoodsNode().Init(1, _data.id, 1, 0, 1, 0, _data, -1);
        GoodsIcon.SetData(_Info);
        TextName.text = _Info.Config.name;
        TextPrice.text = _Info.Config.price > 0 ? _Info.Config.price.ToString() : string.Empty;
        TextPrice.gameObject.SetActive(_Info.Config.price > 0);
        TextLevel.text = _Info.Config.lv > 1 ? string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("tips_goods_level"), _Info.Config.lv) : string.Empty;

        string desc = string.Empty;

        int attrNum = 0;		//装备拥有属性的个数

        switch (_Info.Config.type)
        {
            case GoodsType.Equip:
                int count = _Info.Config.attr_type.Count;
                // Read at the same index as attr_type and added to the base attr_value to give the
                // shown number.
                int[] strengthenedAttrs = _Info.StrengthenedAttrs.attr_value;

                string attrFormat = "{0}+{1}";
                for (int i = 0; i < count; i++)
                {
                    int attrID = _Info.Config.attr_type[i];
                    // Attribute slots with an id of 0 or below are skipped and not counted.
                    if (attrID > 0)
                    {
                        attrNum++;
                        desc += mySingleton<MyAttributesManager>.Instance.DescribeAttribute(attrID, strengthenedAttrs[i] + _Info.Config.attr_value[i], attrFormat);
                        if (i < count - 1)
                        {
                            desc += "\n";
                        }
                    }
                }
                break;
            case GoodsType.Fragments:
                // Regex.Unescape turns escape sequences written in the config text, such as \n,
                // into real characters before wrapping.
                desc = StringUtil.WarpWord(Regex.Unescape(_Info.Config.attr_desc), 28);
                break;
            case GoodsType.Consumable:
                if( _Info.Config.subtype == 10 || _Info.Config.subtype == 11 )
                {
                    desc = StringUtil.WarpWord(Regex.Unescape(_Info.Config.attr_desc), 28);
                }
                else
                {
                    desc = StringUtil.WarpWord(Regex.Unescape(_Info.Config.attr_desc), 28);
                }
                break;
            default:
                desc = StringUtil.WarpWord(Regex.Unescape(_Info.Config.attr_desc), 28);
                break;
        }
        TextDesc.text = desc;

        // Example: 3 lines with DescBg at local y 10 give a DescBg height of 20 + 66 = 86, and
        // Back becomes 88 + 86 + 16 = 190 high.
        int line = desc.Split(new char[] { '\n' }).Length;
        DescBg.dimensions = new Vector2(DescBg.dimensions.x, DescBg.transform.localPosition.y * 2 + line * 22);
        Back.dimensions = new Vector2(Back.dimensions.x, 88 + DescBg.dimensions.y + 16);
        GoodsIcon.SetData(_Info);

        if (AdjustLocalposition)
        {
            // Moves the tip up by the growth of Back; going from 150 to 190 raises it by 40.
            _originPos.y += (Back.dimensions.y - _backHeight);
            this.transform.localPosition = _originPos;
        }
    }
}
