/*
 * Shows a popup listing the player's unequipped equipment, one tab per equipment subtype, with a
 * detail/craft panel that slides in beside the list. On activation it rebuilds the cache of
 * unequipped goods (RefreshList), filters that cache by the selected tab into the grid
 * (UpdateList), then re-syncs the detail panel (UpdateDetail). UpdateGoodsModule repeats the same
 * three steps while the popup is active. RefreshList must run before UpdateList, because
 * UpdateList only reads the cached _GoodsList. The static Instance points at the active popup and
 * is cleared on deactivation only if it still points at this one.
 */
using Misc.Core.Signals;
using proto;
using UnityEngine;
using System.Collections.Generic;
using System;
using Holoville.HOTween;

public class UIHeroEquipList : UIPopBase,IGoodsModule
{
	public static UIHeroEquipList Instance;
	public tk2dUIToggleButtonGroup TabGroup;
	public GridLayout Goods;
	public UICraft Craft;
	public UIMoving MovingCraft;
	public UIMoving MovingList;
	public HeroInfo Hero;
	public tk2dUIItem ListMaskTop;
	public tk2dUIItem ListMaskBottom;
	public tk2dUIItem ButtonClose;
	private ushort _CurrentType;
	private List<GoodsNode> _GoodsList = new List<GoodsNode>();
	/// <summary>
	/// Tab index maps to subtype by position: tab 0 is subtype 10 and tab 5 is subtype 15.
	/// UpdateList and SwitchToEquipSubType both depend on this order matching the tab group.
	/// </summary>
	private readonly ushort[] _EquipSubTypes = {10,11,12,13,14,15};

	protected override void _Awake ()
	{
		base._Awake ();
		MovingCraft.Hide ();
		MovingList.Hide ();
		TabGroup.OnChange += OnTabChange;
		Goods.OnItemClick += OnItemClick;
		ListMaskTop.OnClick += Close;
		ListMaskBottom.OnClick += Close;
		ButtonClose.OnClick += Close;
	}

	protected override void _OnActived ()
	{
		base._OnActived ();
		Instance = this;
		RefreshList ();
		UpdateList ();
		UpdateDetail ();
	}

	protected override void _OnDeactived ()
	{
		base._OnDeactived ();
		if (Instance == this) Instance = null;
	}

	public void RefreshList ()
	{
		_GoodsList.Clear ();
		// Keeps only goods whose LocateHero is null, so items already placed on a hero never
		// appear.
		MyGoodsManager.Instance.ForEach(delegate (GoodsNode node) {
			if (node.LocateHero == null) {
				_GoodsList.Add (node);
			}
		});
		_GoodsList.Sort (SortComparar);
	}

	/// <summary>
	/// Orders by TypeId, descending: for a = 12 and b = 20 it returns 8, which places b first.
	/// </summary>
	private int SortComparar (IGridDataHolder x,IGridDataHolder y)
	{
		GoodsNode a = x as GoodsNode;
		GoodsNode b = y as GoodsNode;
		return (int)(b.TypeId - a.TypeId);
	}

	/// <summary>
	/// One buffer is reused for the grid; each update clears it instead of allocating a new one.
	/// </summary>
	private List<IGridDataHolder> _ContentList = new List<IGridDataHolder>();
	public void UpdateList ()
	{
		_ContentList.Clear ();	
		// SelectedIndex must lie in 0..5 to index the subtype table.
		_CurrentType = _EquipSubTypes[TabGroup.SelectedIndex];
		foreach (var item in _GoodsList) {
			if (item.Config.type == GoodsType.Equip && item.Config.subtype == _CurrentType) {
				_ContentList.Add (item);
			}
		}
		Goods.SetData (_ContentList);
	}
	
	public void SetDetail (GoodsNode goods)
	{
		// Null goods do not slide the panel in, but Craft.ShowDetails is still called with null.
		if (goods != null) ShowDetail ();
		Craft.ShowDetails (goods,Hero);
	}

	/// <summary>
	/// Acts only while the craft panel is shown. With no type collection it hides the panel. If the
	/// shown item's Id no longer resolves in MyGoodsManager, the panel slides out to x = -1000,
	/// hides when the move ends, and Craft falls back to the type collection. Otherwise it redraws
	/// from the freshly fetched node.
	/// </summary>
	public void UpdateDetail ()
	{
		if (MovingCraft.IsShow) {
			if (Craft.GoodsTypeCollection == null) {
				MovingCraft.Hide ();
			} else {
				GoodsNode goods = MyGoodsManager.Instance.Get (Craft.GoodsData.Id);
				if (goods == null) {
					Vector3 endValue = MovingCraft.transform.localPosition;
					endValue.x = -1000f;
					MovingCraft.MoveTo (endValue,MovingCraft.Hide,MovingCraft.transform.localPosition);
					Craft.ShowDetails (Craft.GoodsTypeCollection,Hero);
				} else {
					Craft.ShowDetails (goods,Hero);
				}
			}

		}
	}

	/// <summary>
	/// Slides the craft panel in from x = -1000 to its origin. Both active branches animate the
	/// same way and differ only in whether ShowList is called. When the popup is inactive, it moves
	/// without a start position and also shows the list.
	/// </summary>
	public void ShowDetail ()
	{
		if (!MovingCraft.IsShow) {
			Vector3 oriPos = MovingCraft.transform.localPosition;
			oriPos.x = -1000f;
			if (IsActived) {
				if (MovingList.IsShow) {
					MovingCraft.MoveTo (MovingCraft.OriginPosition,null,oriPos);
					MovingCraft.Show ();
				} else {
					MovingCraft.MoveTo (MovingCraft.OriginPosition,null,oriPos);
					MovingCraft.Show ();
					ShowList ();
				}
			} else {
				MovingCraft.MoveTo (MovingCraft.OriginPosition);
				MovingCraft.Show ();
				ShowList ();
			}
		}
	}

	/// <summary>
	/// Does nothing if the list is already shown. While active with the craft panel visible, the
	/// list slides in from x = 1000 to its origin. While active with no craft panel, it moves to
	/// Vector3.zero. While inactive, it moves to its origin.
	/// </summary>
	public void ShowList ()
	{
		if (!MovingList.IsShow) {
			if (IsActived) {
				if (MovingCraft.IsShow) {
					Vector3 oriPos = MovingList.transform.localPosition;
					oriPos.x = 1000f;
					MovingList.MoveTo (MovingList.OriginPosition,null,oriPos);
					MovingList.Show ();
				} else {
					MovingList.MoveTo (Vector3.zero);
					MovingList.Show ();
				}
			} else {
				MovingList.MoveTo (MovingList.OriginPosition);
				MovingList.Show ();
			}
		}
	}

	public void SwitchToEquipSubType (ushort subtype)
	{
		// Reverses the lookup in UpdateList: subtype 12 selects tab 2, and a subtype not in the
		// table gives -1.
		TabGroup.SelectedIndex = Array.IndexOf (_EquipSubTypes,subtype);
	}
	/// <summary>
	/// Resets the popup: drops the cache, selects tab 0, hides both panels and clears Craft.
	/// UpdateList then fills the grid from the now empty list, and ManualUpdate pushes that to the
	/// grid.
	/// </summary>
	public override void Dispose ()
	{
		_GoodsList = new List<GoodsNode>();
		TabGroup.SelectedIndex = 0;
		MovingCraft.Hide ();
		MovingList.Hide ();
		Craft.Clear ();
		base.Dispose ();
		UpdateList ();
		Goods.ManualUpdate ();
	}


	private void OnItemClick (UIGridItem item)
	{
		// Assumes every grid cell is a UIHeroEquipListItem.
		SetDetail ((item as UIHeroEquipListItem).GoodsData);
	}

	private void OnTabChange (tk2dUIToggleButtonGroup group)
	{
		UpdateList ();
	}

	protected override void _OnDisable ()
	{
		base._OnDisable ();
	}

	public void UpdateGoodsModule()
	{
		// Skipped while inactive, because _OnActived runs the same refresh when the popup next
		// opens.
		if (!IsActived) return;
		RefreshList ();
		UpdateList ();
		UpdateDetail ();
	}
}
