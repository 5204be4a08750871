/*
 * Shows the details of one goods item and an equip or unequip button for the hero in
 * UIHeroEquipList.Instance. Items with no LocateHero get an equip-on label and request; items that
 * have one get the unequip label and request. For equipment, each attribute whose config id is
 * positive is listed with its FinalAttrs value, and the property background grows with the number
 * of lines. SetDetail stores the item and redraws the panel; a null item leaves the panel as it
 * was.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class UIHeroEquipDetail : MonoBehaviour
{
	public TextMesh Name;
	public UIGoodsItem GoodsIcon;
	public TextMesh Count;
	public TextMesh Property;
	public tk2dSlicedSprite PropertyBg;
	public TextMesh Desc;
	public TextMesh Price;
	public TextMesh ButtonText;
	public tk2dUIItem Button;
	public TextMesh LabelSellPrice;
	GoodsNode _Info;

	void Awake()
	{
		Button.OnClick += OnButtonClick;
		LabelSellPrice.text = mySingleton<MyLanguageManager>.Instance.GetSysText("goods_sell_price");
	}

	void OnButtonClick()
	{
		if(_Info == null)
		{
			return;
		}
		if(_Info.LocateHero == null)
		{
			mySingleton<MyNetManager>.Instance.heroController.EquipOn(_Info.Id, UIHeroEquipList.Instance.Hero.id);
		}else
		{
			mySingleton<MyNetManager>.Instance.heroController.EquipOff(_Info.Id, UIHeroEquipList.Instance.Hero.id);
		}
	}

	public void SetDetail(GoodsNode info)
	{
		_Info = info;
		UpdateInfo();
	}

	void UpdateInfo()
	{
		if(_Info == null)
		{
			return;
		}
		Name.text = _Info.Config.name;
		Desc.text = StringUtil.Seperate(Regex.Unescape(_Info.Config.desc), 12, "\n");
		Price.text = _Info.Config.price.ToString();
		// The held count is shown only for items that can stack beyond 1.
		Count.text = _Info.Config.max_overlap > 1
			? string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_count"), _Info.Number)
			: string.Empty;
		GoodsIcon.SetData(_Info);
		if(_Info.LocateHero == null)
		{
			ButtonText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroequip_on");;
		}else
		{
			ButtonText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroequip_off");
		}
		int line = 0;
		string text = string.Empty;
		if(_Info.Config.type == GoodsType.Equip)
		{
			int count = _Info.Config.attr_type.Count;
			// Attribute ids come from the config and values from FinalAttrs, paired by index i.
			int[] attrType = _Info.FinalAttrs.attr_type;
			int[] attrValue = _Info.FinalAttrs.attr_value;
			const string GAIN_FORMAT = "{0}+{1}";
			for(int i = 0; i < count; i++)
			{
				int attrId = _Info.Config.attr_type[i];
				// Config ids of 0 or less are skipped and add no line.
				if(attrId <= 0)
				{
					continue;
				}
				line++;
				text += mySingleton<MyAttributesManager>.Instance.DescribeAttribute(attrId, attrValue[i], GAIN_FORMAT);
				if(i < count-1)
				{
					text += "\n";
				}
			}
		}
		Property.text = text;
		// The height is twice the label's downward offset plus 26 per line: an offset of -20 with
		// three lines gives 40 + 78 = 118.
		PropertyBg.dimensions = new Vector2(PropertyBg.dimensions.x, -Property.transform.localPosition.y*2+line*26);
	}

	public GoodsNode Info
	{
		get { return _Info; }
	}
}
