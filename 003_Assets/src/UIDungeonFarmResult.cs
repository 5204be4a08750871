/*
 * Shows dungeon farm results as a vertical, scrollable stack of panels, one per wave plus one for
 * extra drops. UIDungeonFarmItem is a single panel: it merges nothing itself, but lays drop icons
 * in rows of ItemColumn on background strips and appends its pop-in tweens to a Sequence it is
 * given. UIDungeonFarmResult receives a result in SetResult and clears old panels. When shown, it
 * builds the panels and stacks them in Layout, which chains every panel into one Sequence. As each
 * panel starts, the scroll area grows and scrolls to the end; when the Sequence finishes, the
 * close button appears and the callback runs.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class UIDungeonFarmItem : MonoBehaviour
{

	public int Index;

	public enum ItemType
	{
		NormalDrop,
		ExtraDrop
	}

	/// <summary>
	/// Popped in list order; the first one's start also activates the panel and hides its drop
	/// icons.
	/// </summary>
	public List<Transform> AnimationItemList;
	public GameObject ItemContainer;
	public tk2dSlicedSprite ItemBgTemplate;
	public UIGoodsItem DropItemTemplate;

	public Vector2 Size;
	public float AreaWidth;

	public Vector2 ItemSize;
	public Vector2 ItemGap;
	public Vector2 ItemOffset;
	public int ItemColumn;

	public TextMesh Title;

	private readonly List<UIGoodsItem> _drops=new List<UIGoodsItem>();
	private readonly List<tk2dSlicedSprite> _dropBgs=new List<tk2dSlicedSprite>();

	public UIDungeonFarmItem.ItemType Type;

	public TextMesh TextExp;
	public TextMesh TextCoin;
	public GoodsTips Tip_Prefab;

	public System.Action<UIDungeonFarmItem> OnShowStart;
	public System.Action<UIDungeonFarmItem> CompleteCallback;

	public void PushSequence(Sequence sequence)
	{
		bool isFirst = true;
		foreach (var item in AnimationItemList) 
		{
			item.localScale=Vector3.zero;
			if(isFirst)
			{
				isFirst=false;
				sequence.Append(HOTween.To(item.transform,0.3f,new TweenParms().Prop("localScale",Vector3.one)
			                           .Ease(EaseType.EaseInOutQuint).OnStart(()=>{
					gameObject.SetActive(true);
					foreach(var it in _drops)
					{
						it.transform.localScale=Vector3.zero;
					}
					if(OnShowStart!=null)
						OnShowStart(this);
				}).UpdateType(UpdateType.Update)));
			}else
			{
				sequence.Append(HOTween.To(item.transform,0.3f,new TweenParms().Prop("localScale",Vector3.one)
				                           .Ease(EaseType.EaseInOutQuint).UpdateType(UpdateType.Update)));
			}
		}

		// Each drop icon pops in for 0.1 s, one after another, after every AnimationItemList
		// element.
		foreach (var item in _drops) 
		{
			item.transform.localScale=Vector3.zero;
			sequence.Append(HOTween.To(item.transform,0.1f,new TweenParms().Prop("localScale",Vector3.one)
			                           .Ease(EaseType.EaseOutBack).UpdateType(UpdateType.Update)));
		}
		// Adds a one-second pause after each panel before the next panel starts.
		sequence.AppendInterval (1);
	}

	public void AddDrops(GoodsNode goods)
	{
		UIGoodsItem item = Instantiate (DropItemTemplate) as UIGoodsItem;
		item.gameObject.SetActive (true);
		item.SetData (goods);
		_drops.Add (item);

		// A tooltip is attached only when the icon carries a tk2dUIItem, placed 38 units above it.
		tk2dUIItem tk2ditem = item.GetComponent<tk2dUIItem> ();
		if (tk2ditem != null)
		{
			GoodsTips tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
			tips.transform.parent = item.transform;
			tips.transform.localPosition = new Vector3(0, 38f);
			tips.Register (tk2ditem);
			tips.SetData(goods.Config);
		}
	}

	public void UpdateDrops()
	{
		int num = _drops.Count;
		tk2dSlicedSprite bg = null;
		for (int i=0;i<num;++i) 
		{
			UIGoodsItem item=_drops[i];
			// Row index; with ItemColumn 4, i=5 gives row 1, column 1. One background strip per
			// row is created on demand and spaced its height plus 5 apart.
			int height = Mathf.FloorToInt((float)i/ItemColumn);
			if( height>= _dropBgs.Count)
			{
				bg = Instantiate(ItemBgTemplate) as tk2dSlicedSprite;
				bg.transform.parent = ItemContainer.transform;
				bg.transform.localPosition = new Vector3(0,-height * (bg.dimensions.y+5f),0);
				_dropBgs.Add(bg);
			}else
			{
				bg = _dropBgs[height];
			}

			int verticalIndex = i % ItemColumn;
			item.transform.parent = bg.transform;
			item.transform.localPosition = new Vector3(ItemOffset.x + verticalIndex * (ItemSize.x+ItemGap.x),ItemOffset.y);
		}

		// Height runs from the panel top to the bottom of the last strip; container at y=-40 and
		// last strip at y=-70 with height 30 give 40+70+30=140.
		Size.y = -ItemContainer.transform.localPosition.y;
		if (bg != null) {
			Size.y = Size.y - bg.transform.localPosition.y + bg.dimensions.y;
				}

	}

	public void Dispose ()
	{
		// After UpdateDrops the icons are children of these strips, so destroying the strips
		// removes them too.
		foreach (var bg in _dropBgs) 
		{
			Destroy(bg.gameObject);
		}

		_drops.Clear ();
		_dropBgs.Clear ();
	}

}

public class UIDungeonFarmResult : UIPopBase
{

	public tk2dUIScrollableArea ScrollArea;

	public GameObject Container;

	public tk2dUIItem ButtonClose;

	private Sequence _tweenSequence;

	private float _height=0;

	private readonly List<UIDungeonFarmItem> _items=new List<UIDungeonFarmItem>();

	private proto.m_dungeon_farm_toc _farmResult;

	/// <summary>
	/// Gates closing: mask clicks are ignored and the close button stays hidden until the Sequence
	/// completes.
	/// </summary>
	private bool _effectCompleted = false;

	private System.Action _callback;

	protected override void _Awake ()
	{
		_height = 0;
		ButtonClose.OnClick += OnButtonCloseClick;
	}

	protected override void _OnActived()
	{
		ButtonClose.gameObject.SetActive (_effectCompleted);
		if (_tweenSequence != null)
		{
			_tweenSequence.Play();
			// Swiping is allowed only once the Sequence has finished.
			ScrollArea.allowSwipeScrolling = _tweenSequence.isComplete;
			
		}
		if (_tweenSequence == null || !_tweenSequence.isComplete)
			_effectCompleted = false;
	}

	protected override void _OnMaskClick()
	{
		if (_effectCompleted == false)
		{
			return;
		}
		Close ();
	}


	protected override void _OnDeactived()
	{
		if (_tweenSequence != null) 
		{
			_tweenSequence.Pause();
		}	
	}

	protected override void _SetShowComplete()
	{
		if (_farmResult != null) 
		{
			foreach(var drops in _farmResult.drops)
			{
				AddDrops(drops);
			}

			// The extra-drops panel is built only when extra drops exist.
			if( _farmResult.drops_extra.Count > 0)
			{
				AddDropExtra( _farmResult.drops_extra);
			}

			if(_tweenSequence!=null)
			{
				_tweenSequence.Kill();
				_tweenSequence.Clear(null);
				_tweenSequence = null;
			}

			ScrollArea.allowSwipeScrolling = false;
			
			_tweenSequence=new Sequence(new SequenceParms().OnComplete(OnResultShowComplete));

			Layout();
			_effectCompleted = false;

			// When inactive, _OnActived plays the new Sequence later.
			if (IsActived)
			{
				_tweenSequence.Play();
			}
		}
	}

	void OnButtonCloseClick ()
	{
		Close ();
	}

	public void SetResult(proto.m_dungeon_farm_toc result, System.Action callback)
	{
		// Old panels are cleared now; new ones are built in _SetShowComplete.
		_farmResult = result;
		_callback = callback;

		Clear ();
	}

	void AddDrops(proto.p_dungeon_dungeon_drops drops)
	{
		GameObject go = UIFactory.Instance.CreateDungeonFarmItem (0);
		UIDungeonFarmItem item = go.GetComponent<UIDungeonFarmItem> ();

		item.TextExp.text = drops.exp.ToString ();
		item.TextCoin.text = drops.coin.ToString ();

		item.transform.parent = Container.transform;
		item.gameObject.SetActive (true);

		//合并相同的物品
		var enm = drops.drops.GetEnumerator ();
		// Merges entries that share a goods_tid; entries of 2 and 3 for the same id become one
		// node with Number 5.
		Dictionary<int,GoodsNode> tempDic = new Dictionary<int, GoodsNode>();
		while (enm.MoveNext ()) 
		{
			GoodsNode current=null;
			if(tempDic.TryGetValue(enm.Current.goods_tid,out current))
			{
				current.Number+=enm.Current.num;
			}else
			{
				tempDic.Add(enm.Current.goods_tid,new GoodsNode().Init(1,enm.Current.goods_tid,enm.Current.num,0,1,0,mySingleton<MyGoodsManager>.Instance.GetGoodsConfig(enm.Current.goods_tid),-1));
			}
		}
		
		List<GoodsNode> goodslist = new List<GoodsNode> ();
		foreach (var g in tempDic.Values) 
		{
			goodslist.Add(g);
		}
		// Sorted by TypeId in descending order.
		goodslist.Sort ((gx, gy) => {
			
			return gy.TypeId-gx.TypeId;
		});

		foreach (var d in goodslist) 
		{
			item.AddDrops (d);
		}

		item.UpdateDrops ();

		// The index is the zero-based wave number taken before the add, so the title shows
		// Index+1.
		item.Index = _items.Count;
		item.Title.text = string.Format (mySingleton<MyLanguageManager>.Instance.GetSysText ("dungeonfarm_waves"), item.Index + 1);

		_items.Add (item);


	}

	/// <summary>
	/// Same merge and sort as AddDrops, but uses panel prefab type 1, sets no exp or coin and uses
	/// the extra title.
	/// </summary>
	void AddDropExtra (List<proto.p_dungeon_drops> drops)
	{
		GameObject go = UIFactory.Instance.CreateDungeonFarmItem (1);
		UIDungeonFarmItem item = go.GetComponent<UIDungeonFarmItem> ();
		
		item.transform.parent = Container.transform;
		item.gameObject.SetActive (true);

		var enm = drops.GetEnumerator ();

		Dictionary<int,GoodsNode> tempDic = new Dictionary<int, GoodsNode>();
		while (enm.MoveNext ()) 
		{
			GoodsNode current=null;
			if(tempDic.TryGetValue(enm.Current.goods_tid,out current))
			{
				current.Number+=enm.Current.num;
			}else
			{
				tempDic.Add(enm.Current.goods_tid,new GoodsNode().Init(1,enm.Current.goods_tid,enm.Current.num,0,1,0,mySingleton<MyGoodsManager>.Instance.GetGoodsConfig(enm.Current.goods_tid),-1));
			}
		}
		
		List<GoodsNode> goodslist = new List<GoodsNode> ();
		foreach (var g in tempDic.Values) 
		{
			goodslist.Add(g);
		}
		goodslist.Sort ((gx, gy) => {
			
			return gy.TypeId-gx.TypeId;
		});
		
		foreach (var d in goodslist) 
		{
			item.AddDrops (d);
		}
		
		item.UpdateDrops ();
		
		item.Index = _items.Count;
		item.Title.text = string.Format (mySingleton<MyLanguageManager>.Instance.GetSysText ("dungeonfarm_extra"));
		
		_items.Add (item);
	}

	void Layout()
	{
		List<UIDungeonFarmItem>.Enumerator enm = _items.GetEnumerator ();
		_height = 0;
		while (enm.MoveNext()) 
		{

			// Panels stack downward 15 units below the running height, which grows by each panel's
			// Size.y.
			enm.Current.transform.localPosition = new Vector3(0,-_height - 15f,0);
			_height+=enm.Current.Size.y;
			enm.Current.OnShowStart=OnItemShowStart;
			enm.Current.PushSequence(_tweenSequence);
		}
	}

	public void Clear()
	{
		if (_tweenSequence != null)
		{
			_tweenSequence.Kill();
			_tweenSequence.Clear(null);
			_tweenSequence = null;
		}

		_height = 0;

		ScrollArea.SetScrollPercentWithoutEvent (0);
		
		// Iterates backwards so RemoveAt does not shift entries not yet visited; each panel goes
		// back to the factory under its own Type.
		for (int i= _items.Count-1;i>=0;--i) 
		{
			UIDungeonFarmItem item = _items[i];
			item.Dispose();
			UIFactory.Instance.DestroyDungeonFarmItem (item.gameObject,(int)item.Type);
			_items.RemoveAt(i);
		}
	}

	void OnResultShowComplete()
	{
		ButtonClose.gameObject.SetActive (true);
		_effectCompleted = true;
		ScrollArea.allowSwipeScrolling = true;

		if (_callback != null)
			_callback ();
	}

	void OnItemShowStart(UIDungeonFarmItem item)
	{
		// Extends the content to the bottom of the panel now appearing, then tweens the scroll
		// value to 1 over 0.3 s to bring it into view.
		ScrollArea.ContentLength = -item.transform.localPosition.y + item.Size.y;

		HOTween.To (ScrollArea, 0.3f, new TweenParms ().Prop ("Value", 1.0f));
	}
}
