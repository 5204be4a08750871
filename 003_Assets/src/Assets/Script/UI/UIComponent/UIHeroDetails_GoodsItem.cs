/*
 * Shows one hero equipment slot: an empty state, or the equipped item's frame color, icon, stars
 * and strengthen level. The item is placed by hand, not by a GridLayout. Clicks are passed on to
 * the OnClick subscriber, with this slot as the argument. EquipAvail marks whether
 * BestEquipReplace finds an item for this slot's EquipSubType.
 */
using System;
using proto;
using UnityEngine;

/// <summary>
/// 装备设置界面中hero装备的物品图标，
/// 实现SetData()
/// 无法通过GridLayout布局管理
/// </summary>
public class UIHeroDetails_GoodsItem : MonoBehaviour
{
	public int EquipSubType;
	public GameObject GoNoEquip;
	public GameObject GoEquipped;
	public tk2dSprite Icon;
	public tk2dSprite Color;
	public tk2dUIItem UIItem;
	public UIStars Stars;
	public tk2dTextMesh Strengthen;
	public GameObject EquipAvail;
	proto.p_hero_equip _goods;
    public System.Action<UIHeroDetails_GoodsItem> OnClick;

    private void Awake()
	{
		UIItem.OnClick += OnItemClick;
	}

	void OnItemClick()
	{
	    if (OnClick != null) {
	        OnClick(this);
	    }
    }

	public void SetData(proto.p_hero_equip data)
	{
		_goods = data;
		GoodsConfig config = null;
		// The slot counts as empty when the template id or the item id is 0, or when no goods
		// config exists for the template.
		if(_goods.tid == 0 || _goods.id == 0 || (config = MyGoodsManager.Instance.GetGoodsConfig(_goods.tid)) == null)
		{
			GoNoEquip.SetActive(true);
			GoEquipped.SetActive(false);
		}else
		{
			EquipAvail.SetActive(false);
			GoNoEquip.SetActive(false);
			GoEquipped.SetActive(true);
			// Shows one star fewer than the item has: star 3 shows two stars, and one star shows
			// none.
			if(_goods.star > 1)
			{
				Stars.gameObject.SetActive(true);
				Stars.SetValueWithoutAnimation(_goods.star-1);
			}else
			{
				Stars.gameObject.SetActive(false);
				Stars.SetValueWithoutAnimation(0);
			}
			if(_goods.stren > 0)
			{
				Strengthen.gameObject.SetActive(true);
				Strengthen.text = "+" + _goods.stren;
			}else
			{
				Strengthen.gameObject.SetActive(false);
				Strengthen.text = string.Empty;
			}
			Color.SetSprite("equip_frame_" + (ushort)config.color);
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item"+config.icon);
		}
		// Runs for empty slots too, and overrides the EquipAvail state set in the equipped branch.
		EquipAvail.SetActive(!(MyGoodsManager.Instance.BestEquipReplace(EquipSubType, MyGoodsManager.Instance.Get(_goods.id)) == null));
	}

	public GoodsNode GoodsInfo
	{
		get
		{
			GoodsNode info = null;
			// Returns null for an empty slot or an id of 0.
			if(_goods != null && _goods.id > 0)
			{
				info = MyGoodsManager.Instance.Get(_goods.id);
			}
			return info;
		}
	}
}
