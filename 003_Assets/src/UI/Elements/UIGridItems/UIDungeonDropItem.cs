/*
 * Shows one droppable goods entry in a grid. DoSetData takes a GoodsConfig from the grid and picks
 * the frame prefix, tag and icon atlas by goods type. It hides the count and hands the same config
 * to a goods tip. That tip is created once under this item and registered with UIItem in Awake.
 */
using UnityEngine;

public class UIDungeonDropItem : UIGridItem
{
	public GameObject CornerMask;// 边框遮盖层（用于碎片掉落框）
	public tk2dSprite FragmentTag;//碎片标签(用于碎片掉落框)
	public tk2dSprite Icon;// 物品图标
	public tk2dSprite Color;// 品质标志框
	public tk2dTextMesh Count;// 物品数量
	public tk2dUIItem UIItem;// 监听器
	
	private GoodsConfig _goods; //物品配置信息
	private string _colorPrefix;// 品质标志前缀
	private GoodsTips _tips;
	
	private void Awake()
	{
		GetTips().Register(UIItem);
	}
	
	
	/// <summary>
	/// Both Awake and DoSetData go through here, so each item creates at most one tip, placed 45
	/// units above the item.
	/// </summary>
	private GoodsTips GetTips()
	{
		if(_tips == null)
		{
			// 在本节点下创建物品tips
			_tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
			_tips.transform.parent = this.transform;
			_tips.transform.localPosition = new Vector3(0,45);
		}
		return _tips;
	}
	
	protected override void DoSetData(IGridDataHolder data)
	{
		_goods = data as GoodsConfig; 
		// The item is activated before the null check, so data that is not a GoodsConfig leaves it
		// visible with whatever sprites it showed before.
		gameObject.SetActive(true);

		if(_goods == null)
			return;
		
		if(_goods.type == GoodsType.Fragments)
		{
			//碎片掉落框的设置（边框,碎片标志，品质标志）
			_colorPrefix = "fragment_frame_";
			FragmentTag.SetSprite("fragment_tag");	
			CornerMask.gameObject.SetActive(true);
		}
		else if(_goods.type ==GoodsType.SoulStones)
		{
			FragmentTag.SetSprite("equip_soulstone_tag");
			_colorPrefix ="fragment_frame_";
			CornerMask.gameObject.SetActive(true);
		}
		else
		{
			_colorPrefix = "equip_frame_";
			CornerMask.gameObject.SetActive(false);
		}
		
		// The frame name is the prefix plus the numeric color. For example, a fragment of color 3
		// gives "fragment_frame_3".
		Color.SetSprite(this._colorPrefix + (ushort)_goods.color);
		
		if(_goods.type==GoodsType.SoulStones)
		{
			Icon.SetSprite(MyResourceManager.Instance.GetHeroHeadAtlas(),""+_goods.icon );
			Icon.transform.localScale = new Vector3(0.77f, 0.77f, 1);
		}
		else {
			Icon.SetSprite(MyResourceManager.Instance.GetGoodsAtlas(),"Item"+_goods.icon );
			Icon.transform.localScale = Vector3.one;
		}
		if(Count!=null){
			// 不显示数量
			Count.gameObject.SetActive(false);	
		}
					
				
		GetTips().SetData(_goods);
		if(transform.parent!=null){
			// Counter-scales the tip by the inverse of the parent's scale, so a parent scale of
			// 0.5 gives the tip a scale of 2.
			_tips.transform.localScale = new Vector3(1/transform.parent.localScale.x,1/transform.parent.localScale.y,1);
		}
		
	}
	
	public GoodsConfig GoodsConfig{
		get{
			return _goods;
		}
	}
}
