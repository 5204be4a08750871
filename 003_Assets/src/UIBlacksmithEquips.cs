/*
 * Equipment picker popup. Each activation rebuilds the list from all goods, keeping only Equip
 * items other than subtypes 14 and 15, sorts it and fills the grid. Clicking an item passes its
 * node to EquipSelectCallback, or closes the popup when no callback is set; every tk2dUIItem under
 * UIMasks closes it as well.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBlacksmithEquips : UIPopBase {
    
    
    public System.Action<GoodsNode>	EquipSelectCallback;
    public GridLayout	Content;
	public GameObject UIMasks;

    private List<IGridDataHolder> _list = new List<IGridDataHolder>();

	protected override void _Awake ()
	{
		base._Awake ();
		foreach(tk2dUIItem item in UIMasks.GetComponentsInChildren<tk2dUIItem>())
		{
			item.OnClick += Close ;
			Debug.Log(item.name);
		}
	}
	protected override void _OnActived()
	{
		base._OnActived();
		_list.Clear();

		MyGoodsManager.Instance.ForEach( AddEquips );

		_list.Sort( Comparar );

		Content.SetData( _list, null );

    	Content.OnItemClick += OnContentItemClick;
	}

	private void OnContentItemClick (UIGridItem item)
	{
		if( EquipSelectCallback != null )
			EquipSelectCallback( (item as UIBlacksmithEquipItem).GoodsNode );
		else
			Close();
	}

	private void AddEquips (GoodsNode node)
	{
		if( node.Config.type == GoodsType.Equip && node.Config.subtype != 15 && node.Config.subtype != 14 )
		{
			_list.Add( node );
		}
	}

	/// <summary>
	/// Equips on a hero come first, then, for two different heroes, the one on the higher-level
	/// hero, then the higher TypeId; an equip on a level 30 hero sorts before one on a level 20
	/// hero, and both sort before unequipped items.
	/// </summary>
	private int Comparar(IGridDataHolder xx, IGridDataHolder yy)
	{
		GoodsNode x = xx as GoodsNode;
		GoodsNode y = yy as GoodsNode;
		int sort = (y.LocateHero != null ? 2 : 1) - (x.LocateHero != null ? 2 : 1);
		if( sort == 0 )
		{
			if( y.LocateHero != null )
			{
				if( x.LocateHero != y.LocateHero )
					sort = y.LocateHero.heroData.level - x.LocateHero.heroData.level;
			}
		}
		if( sort == 0 )
			sort = y.TypeId - x.TypeId;
		return sort;
	}
	
	/// <summary>
	/// Empties the grid and scrolls it back to the top so the next opening starts fresh.
	/// </summary>
	public override void Dispose ()
	{
			base.Dispose();
			Content.Clear();
			Content.ScrollableArea.Value = 0f;
	}
}
