/*
 * Grid cell for one equipment goods node in the blacksmith lists: forwards its click through the
 * grid's OnClick, passes the node to the goods icon, and shows the hero icon only when the node's
 * HeroID is not zero.
 */
using UnityEngine;

public class UIBlacksmithEquipItem : UIGridItem {
    
    public tk2dUIItem	UIItem;
    public tk2dSprite   HeroIcon;
    public UIGoodsItem	Icon;

    private GoodsNode _goods;

    void Awake ()
    {
        UIItem.OnClick += OnItemClick;
    }

    private void OnItemClick() {
        if( OnClick != null )
            OnClick(this);
    }

    public GoodsNode GoodsNode {
        get { return _goods; }
    }

		protected override void DoSetData (IGridDataHolder data)
		{
			base.DoSetData (data);

			_goods = data as GoodsNode;
			// Data that is not a GoodsNode leaves the icons as they were.
			if( _goods == null ) return;

			Icon.SetData( _goods );

			if( _goods.HeroID == 0 )
				HeroIcon.gameObject.SetActive( false );
			else
				HeroIcon.gameObject.SetActive( true );
		}
}
