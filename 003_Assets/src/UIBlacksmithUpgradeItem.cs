/*
 * Material cell on the upgrade screen showing "used/owned". Tapping the item adds one use and
 * tapping its button removes one. Holding either repeats the action from FixedUpdate, so
 * _currentDownItem, _updateCount and the shared UIBlacksmithUpgradeData count change together, and
 * each change is reported through the grid's OnClick.
 */
using UnityEngine;

public class UIBlacksmithUpgradeItem : UIGridItem {
    public GameObject       CornerMask;
    public tk2dSprite       FragmentTag;
    public tk2dSprite       Icon;
    public tk2dSprite       Color;
    public tk2dTextMesh     Count;
    public tk2dUIItem	    UIItem;
    public tk2dUIItem       ButtonUIItem;
    public UIStars          Stars;
    public tk2dTextMesh     Strengthen;

	private UIBlacksmithUpgradeData	_goods;
    private string _colorPrefix;

	private tk2dUIItem	_currentDownItem;
	private int _updateCount;
	private Vector3 _mouseDown;

    void Awake () {
        UIItem.OnDownUIItem += OnUIItemDown;
        UIItem.OnUp += OnUIItemUp;
        UIItem.OnClickUIItem += OnUIItemClick;

        ButtonUIItem.OnDownUIItem += OnUIItemDown;
        ButtonUIItem.OnUp += OnUIItemUp;
        ButtonUIItem.OnClickUIItem += OnUIItemClick;
    }


    /// <summary>
    /// While held, waits 20 fixed ticks after the press, then fires every 7th tick: the counter is
    /// reset to 6 and counts down to 0 before the next action.
    /// </summary>
    void FixedUpdate () {
        if( _currentDownItem != null ) {
            if( _updateCount > 0 ) {
                _updateCount --;
                return;
            }

            _updateCount = 6;

            if( _currentDownItem == UIItem ) {
                OnGoodsClick ();
            }
            else {
                OnRemoveClick ();
            }
        }
    }

    void OnUIItemDown (tk2dUIItem item) {
        _currentDownItem = item;
        _updateCount = 20;
        _mouseDown = Input.mousePosition;
    }

    void OnUIItemUp () {
        _currentDownItem = null;
    }

    /// <summary>
    /// A tap on the item also clears the held state; a tap on the remove button does not, and OnUp
    /// clears it.
    /// </summary>
    void OnUIItemClick (tk2dUIItem uiitem) {
        if( uiitem == UIItem ) {
            OnGoodsClick();
            _currentDownItem = null;
        }
        else {
            OnRemoveClick();
        }
    }

	protected override void DoSetData (IGridDataHolder data)
	{
		_goods = data as UIBlacksmithUpgradeData;
		if( _goods == null ) return;

        // Fragments and soul stones share the fragment frame and show the corner mask with their
        // own tag; any other type uses the equip frame and hides the mask.
        if( _goods.Goods.Config.type == GoodsType.Fragments ) {
            _colorPrefix = "fragment_frame_";

            if( FragmentTag != null )
                FragmentTag.SetSprite("fragment_tag");

            if( CornerMask != null ) 
                CornerMask.gameObject.SetActive(true);

        } 
        else if (_goods.Goods.Config.type == GoodsType.SoulStones ) {
            if( FragmentTag != null )
                FragmentTag.SetSprite("equip_soulstone_tag");

            _colorPrefix = "fragment_frame_";

            if( CornerMask != null )
                CornerMask.gameObject.SetActive(true);
        } 
        else {
            _colorPrefix = "equip_frame_";

            if( CornerMask != null ) 
                CornerMask.gameObject.SetActive(false);
        }
        Color.SetSprite( _colorPrefix + (ushort)_goods.Goods.Config.color );

        // Soul stone icons come from the hero head atlas at 0.77 scale; others come from the goods
        // atlas with an "Item" prefix at full scale.
        if( _goods.Goods.Config.type == GoodsType.SoulStones ) {
            Icon.SetSprite( mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _goods.Goods.Config.icon );
            Icon.transform.localScale = new Vector3( 0.77f, 0.77f, 1 );
        }
        else {
           Icon.SetSprite( mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _goods.Goods.Config.icon );
           Icon.transform.localScale = Vector3.one;
        }

      if( Stars != null){
		// Stars are shown only for equips above star 1, with one fewer star than Star: Star 3
		// shows 2.
		Stars.gameObject.SetActive( _goods.Goods.Config.type == GoodsType.Equip && _goods.Goods.Star > 1 );
		  Stars.SetValueWithoutAnimation( _goods.Goods.Star - 1 );
      }
      
      if( Strengthen != null){
		Strengthen.text = _goods.Goods.Config.type == GoodsType.Equip ? "+" + _goods.Goods.Strengthen : string.Empty;
      }

      SetCount();
    }

	public UIBlacksmithUpgradeData GoodsData {
		get { return _goods; }
	}

	/// <summary>
	/// Writes "used/owned", such as "2/5", and shows the remove button only when at least one is
	/// used.
	/// </summary>
	private void SetCount(){
        if( Count != null ){
		    Count.text = _goods.UsedCount + "/" + _goods.Goods.Number;
            ButtonUIItem.gameObject.SetActive( _goods.UsedCount > 0 );
    	}
    }

	private void OnRemoveClick()
	{
		// Never goes below 0; the change is reported even when the count was already 0.
		_goods.UsedCount = Mathf.Max( 0, _goods.UsedCount - 1 );
		SetCount();

		if( OnClick != null )
			OnClick(this);
	}

	private void OnGoodsClick(){
		// Adds one only when the upgrade panel exists and accepts more materials, never above the
		// owned Number; nothing is reported otherwise.
		if( UIEquipUpgrade.Instance != null && UIEquipUpgrade.Instance.MaterialAddable ){
			_goods.UsedCount = Mathf.Min( _goods.Goods.Number, _goods.UsedCount + 1 );
			SetCount();
			if( OnClick != null )
				OnClick(this);
		}
	}


}
