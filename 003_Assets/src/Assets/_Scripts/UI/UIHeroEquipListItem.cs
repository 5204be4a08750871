/*
 * Grid cell that shows one equipment node (frame colour, icon, stars and strengthen level) and
 * forwards clicks to the grid's OnClick.
 */
using UnityEngine;

public class UIHeroEquipListItem : UIGridItem {

	public tk2dSprite Icon;
	public tk2dSprite Color;
	public tk2dUIItem UIItem;
	public UIStars Stars;
	public tk2dSprite TrackPoint;
	public tk2dTextMesh Strengthen;

	private GoodsNode _goods;

	private string _colorPrefix;

	private void Awake ()
	{
		if (UIItem != null) {
			UIItem.OnClick += OnGoodsClick;
		}
	}

	protected override void DoSetData (IGridDataHolder data)
	{
		// Data that is not a GoodsNode leaves _goods null and the previous visuals untouched.
		_goods = data as GoodsNode;
		if (_goods == null) {
			return;
		}
		// The frame sprite name is built from the numeric colour value.
		Color.SetSprite("equip_frame_" + (ushort)_goods.Config.color);
		Icon.SetSprite(MyResourceManager.Instance.GetGoodsAtlas(),"Item" + _goods.Config.icon);
		// Shows one star fewer than Star: Star 3 shows 2 stars, and Star 1 or below hides them.
		if (_goods.Star > 1) {
			Stars.gameObject.SetActive (true);
			Stars.SetValueWithoutAnimation (_goods.Star - 1);
		} else {
			Stars.gameObject.SetActive(false);
			Stars.SetValueWithoutAnimation (0);
		}
		if (Strengthen != null) {
			// The "+N" label appears only on equipment with Strengthen above 0; for example,
			// Strengthen 4 shows "+4".
			if (_goods.Config.type == GoodsType.Equip && _goods.Strengthen > 0) {
				Strengthen.text = "+" + _goods.Strengthen;
				Strengthen.gameObject.SetActive (true);
			} else {
				Strengthen.text = string.Empty;
				Strengthen.gameObject.SetActive (false);
			}
		}
	}

	public GoodsNode GoodsData
	{
		get
		{
			return _goods;
		}
	}

	private void OnGoodsClick ()
	{
		// After notifying the grid, it reapplies the same node so the cell reflects any change
		// made by the click handler.
		if (OnClick != null) {
			OnClick (this);
			DoSetData (_goods);
		}
	}
}
