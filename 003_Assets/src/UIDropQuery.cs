/*
 * Shows where one goods type can be obtained, with its icon, name, owned count against needed
 * count and a list of dungeons that drop it. The one-argument SetData finds the compose recipe
 * that uses the goods as a material, the two-argument overload reads the needed count from that
 * recipe, and the count overload fills the view. The "not from dungeon" text appears only when no
 * dungeon state is returned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIDropQuery : UIPopBase
{

	public GridLayout Content;
	public tk2dUIItem ButtonClose;
	public UIGoodsItem Icon;
	public TextMesh TextName;
	public TextMesh TextCount;
	public TextMesh NoDrop;

	private GoodsNode _goods;

	protected override void _Awake()
	{
		Content.OnItemClick += OnContentItemClick;
		ButtonClose.OnClick += Close;
		NoDrop.text = mySingleton<MyLanguageManager>.Instance.GetSysText("drop_notfromdungeon");
		NoDrop.gameObject.SetActive (false);
	}

	public void SetData(int goods_tid)
	{
		ComposeConfig composeConfig = MyGoodsManager.Instance.GetComposeConfigByMaterialId(goods_tid);
		SetData (goods_tid, composeConfig);
	}

	public void SetData(int goods_tid, ComposeConfig composeConfig)
	{
		// Without a recipe the view is left as it was.
		if (composeConfig == null) 
		{
			return;
		}
		// The position of the goods in material_id selects the matching needed amount in
		// material_num.
		int configNum = Array.IndexOf (composeConfig.material_id, goods_tid);
		
		SetData (goods_tid, composeConfig.material_num [configNum]);


	}

	/// <summary>
	/// Sets the data. 第一个数是ID，第二个是需要数量
	/// </summary>
	/// <param name="goods_tid">Goods type id.</param>
	/// <param name="needs_count">Needed count.</param>
	public void SetData(int goods_tid, int needs_count)
	{
		GoodsConfig config = MyGoodsManager.Instance.GetGoodsConfig (goods_tid);
		_goods = new GoodsNode().Init (0, goods_tid, 0, 0, 1, 0, config, -1);
		_goods.Number = MyGoodsManager.Instance.GetCountByTypeID (goods_tid);
		List<DungeonState> states = mySingleton<MyDungeonManager>.Instance.GetDropQuery(goods_tid);
		List<IGridDataHolder>glist = new List<IGridDataHolder> ();
		states.ForEach (state => {
			glist.Add(state);
			});
		Icon.SetData (_goods);
		Content.SetData (glist, null);
		TextName.text = _goods.Config.name;
		// For example, owning 3 of 5 needed shows "(3/5)".
		TextCount.text = string.Format ("({0}/{1})", _goods.Number, needs_count);
		NoDrop.gameObject.SetActive (glist.Count == 0);
	}
	
	void OnContentItemClick(UIGridItem item)
	{
	}

}
