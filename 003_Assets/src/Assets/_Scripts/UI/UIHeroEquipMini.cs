/*
 * Small grid cell showing the icon for one hero equipment slot, hidden when the slot is empty or
 * has no config.
 */
using UnityEngine;

public class UIHeroEquipMini : UIGridItem
{
	public GameObject Back;
	public tk2dSprite Icon;
	public GameObject Avail;

	private HeroEquipHolder _info;

	private GoodsConfig _config;	

	protected override void DoSetData (IGridDataHolder data)
	{
		base.DoSetData (data);
		_info = data as HeroEquipHolder;
		if (Avail != null) Avail.SetActive(false);
		// tid 0 marks an empty slot and skips the config lookup. Otherwise _config is assigned
		// inside the condition, and a null result also hides the icon. Avail is switched off first
		// in every case.
		if (_info == null || _info.equip.tid == 0 || (_config = MyGoodsManager.Instance.GetGoodsConfig(_info.equip.tid)) == null) {
			Icon.gameObject.SetActive (false);
		} else {
			Icon.SetSprite (MyResourceManager.Instance.GetGoodsAtlas (),"Item" + _config.icon);
			Icon.gameObject.SetActive (true);
		}
	}

}
