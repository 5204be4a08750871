/*
 * Lays out goods items as a carousel along one axis, pooling instances, keeping the selected item
 * centred and enlarged, and showing its name, description and a large copy in GoodsOne. SetDate
 * fills or reuses pooled items and then selects the last one. ClickItem shifts the row so the
 * chosen item lands on the centre slot, and a swipe moves the row one slot and selects whichever
 * item lands there. Items sit on whole multiples of step = Gap + ItemSize, and OnSwipeClick
 * returns while any item is off those multiples, such as mid-tween. _onSwipe keeps ClickItem and
 * OnSwipeClick from calling each other endlessly.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;
using System;

using Debug = UnityEngine.Debug;


public class UIActivityGoodsList : MonoBehaviour
{
	public UIGridItem Template;
	public Vector2 ItemSize;
	public Vector2 Gap;
	public tk2dUIScrollableArea.Axes Axes = tk2dUIScrollableArea.Axes.YAxis;

	/// <summary>
	/// The currently selected item; its SelecdIcon is turned off when another item is chosen.
	/// </summary>
	[HideInInspector]
	public UIDayLoginGoodsItem oldItem;

	public TextMesh ShowGoodsName;
	public TextMesh ShowGoodsDesc;
	public UIDayLoginGoodsItem GoodsOne;
	public UISwipeDetector MySwipe;

	private UIGridItem _Template;
	/// <summary>
	/// Items in use for the current data, in data order.
	/// </summary>
	private List<UIGridItem> GridList = new List<UIGridItem>();
	/// <summary>
	/// Pool of every instance created so far; entries past the current data count are hidden, not
	/// destroyed.
	/// </summary>
	private List<UIGridItem> _GridList = new List<UIGridItem>();
	private Vector3 SaveFirstPosition;
	private Vector3 SaveEndPosition;
	private bool _firstSwipe;
	/// <summary>
	/// True except while a swipe is handled: then OnSwipeClick may call ClickItem, and ClickItem
	/// only recentres when it is true.
	/// </summary>
	private bool _onSwipe = true;


	void Awake()
	{
		MySwipe.OnSwipe += MySwipe_OnSwipe;
	}

	void MySwipe_OnSwipe(Vector3 vector)
	{
		_onSwipe = false;
		// A drag of more than 80 to the right with y below 100 moves the row by +1, more than 80
		// to the left by -1; anything else does nothing, whatever Axes is.
		if(vector.x > 80 && vector.y < 100)
		{
			OnSwipeClick(1);
		}
		else if(vector.x < -80 && vector.y < 100)
		{
			OnSwipeClick(-1);
		}
		_onSwipe = true;
	}

	#region 实现左右滚动效果
	/// <summary>
	/// 实现左右滚动效果
	/// number-滚动规则:1-向右,-1-向左 
	/// </summary>
	void OnSwipeClick(float number)
	{
		foreach(UIGridItem item in GridList)
		{
			if(Axes==tk2dUIScrollableArea.Axes.XAxis)
			{
				// An item off the slot grid means a tween is still running, so the call returns at
				// once.
				if(item.transform.localPosition.x % (Gap.x+ItemSize.x) !=0)
				{
					return;
				}
				if(number<0)
				{
					// Wrap-around: with N items on slots 1..N, an item that would land below slot
					// 1 first jumps up N slots, then tweens; with N=5 and step 10, moving -1 from
					// x=10 puts it at 60 and it tweens to 50.
					if((item.transform.localPosition.x + number*(Gap.x+ItemSize.x))<Gap.x+ItemSize.x)
					{
						item.transform.localPosition = new Vector3(Gap.x*GridList.Count + ItemSize.x* GridList.Count + item.transform.localPosition.x,0,0);
					}
				}
				else
				{
					// Mirror case: an item that would pass slot N jumps down N slots first, so
					// x=50 moving +1 jumps to 0 and tweens to 10.
					if((item.transform.localPosition.x + number * (Gap.x + ItemSize.x)) > Gap.x * GridList.Count + ItemSize.x * GridList.Count)
					{
						item.transform.localPosition = new Vector3(item.transform.localPosition.x - Gap.x*GridList.Count - ItemSize.x * GridList.Count,0,0);
					}
				}
				// The item that will end on the centre slot ceil(N/2) grows to 1.5x and, during a
				// swipe, is selected; with N=5 and number=1 that is the item now on slot 2.
				if(item.transform.localPosition.x == (Math.Ceiling(GridList.Count / 2f) - number ) * (Gap.x + ItemSize.x))
				{
					HOTween.To(item.transform,0.3f,new TweenParms().Prop("localPosition"
					                                                     ,new Vector3(item.transform.localPosition.x + ItemSize.x  * number + Gap.x * number,0,0))
						.Prop("localScale",new Vector3(1.5f,1.5f,1)));
					if(!_onSwipe)
						ClickItem(item.transform.GetComponent<UIDayLoginGoodsItem>());
				}
				else				
				{
					HOTween.To(item.transform,0.3f,new TweenParms().Prop("localPosition"
					                                                     ,new Vector3(item.transform.localPosition.x + ItemSize.x  * number + Gap.x * number,0,0))
						.Prop("localScale",new Vector3(1,1,1)));
				}
			}
			else
			{
				// The Y branch applies the same slot, wrap and centre tests to localPosition.y.
				if(item.transform.localPosition.y % (Gap.y + ItemSize.y)!=0)
				{
					return;
				}
				if(number < 0)
				{
					if((item.transform.localPosition.y + (number) * (Gap.y + ItemSize.y)) < Gap.y + ItemSize.y)
					{
						item.transform.localPosition = new Vector3(0,Gap.y*GridList.Count + ItemSize.y*GridList.Count + item.transform.localPosition.y,0);
					}
				}
				else
				{
					if((item.transform.localPosition.y + number * (Gap.y+ItemSize.y)) > Gap.y * GridList.Count+ ItemSize.y * GridList.Count)
					{
						item.transform.localPosition = new Vector3(0,item.transform.localPosition.y-Gap.y * GridList.Count - ItemSize.y * GridList.Count,0);
					}
				}
				if(item.transform.localPosition.y == (Math.Ceiling(GridList.Count / 2f) - number) * (Gap.y + ItemSize.y))
				{
					HOTween.To(item.transform,0.3f,new TweenParms().Prop("localPosition"
					                                                     ,new Vector3(0,item.transform.localPosition.y + ItemSize.y* number + Gap.y * number,0))
						.Prop("localScale",new Vector3(1.5f,1.5f,1)));
					if(!_onSwipe)
						ClickItem(item.transform.GetComponent<UIDayLoginGoodsItem>());
				}
				else				
				{
					HOTween.To(item.transform,0.3f,new TweenParms().Prop("localPosition"
					                                                     ,new Vector3(0,item.transform.localPosition.y + ItemSize.y* number + Gap.y * number,0))
						.Prop("localScale",new Vector3(1,1,1)));
				}
			}
		}
	}
	#endregion

	#region 初始化
	public void SetDate(List<IGridDataHolder> _list)
	{
		GridList.Clear();
		for(int i=0;i<_list.Count;i++)
		{
			// Reused pool items keep their current positions; only new instances are placed, at
			// slot i+1 on X or at -(i+1) steps on Y.
			if(_GridList.Count > i)
			{
				_GridList[i].gameObject.SetActive(true);
				_GridList[i].Reset();
				_GridList[i].SetData(_list[i]);
				// GridList was cleared above, so inserting at i appends in data order.
				GridList.Insert(i,_GridList[i]);
			}
			else
			{
				_Template = Instantiate(Template) as UIGridItem;
				_Template.transform.parent = this.transform;
				if(Axes == tk2dUIScrollableArea.Axes.XAxis)
				{
					_Template.transform.localPosition = new Vector3(Gap.x * (i + 1) + ItemSize.x * (i + 1),0,0);
				}
				else
				{
					_Template.transform.localPosition = new Vector3(0,Gap.y * (i + 1) + ItemSize.y * (i + 1) * -1,0);
				}
				_Template.transform.localScale = Vector3.one;
				_Template.gameObject.SetActive(true);
				_Template.SetData(_list[i]);
				GridList.Add(_Template);
				_GridList.Add(_Template);
			}
		}
		if(_GridList.Count > _list.Count)
		{
			for(int i=_list.Count;i<_GridList.Count;i++)
			{
				_GridList[i].Reset();
				_GridList[i].gameObject.SetActive(false);
			}
		}
		// Selecting the last item recentres the row on it, since _onSwipe is true outside a swipe.
		if(GridList.Count > 0)
		{
			ClickItem(GridList[GridList.Count-1].GetComponent<UIDayLoginGoodsItem>());
			GoodsOne.SetData(_list[_list.Count-1]);
		}
	}

	/// <summary>
	/// Resets and hides every pooled item and empties GridList; the pool is kept for the next
	/// SetDate.
	/// </summary>
	public void Clear()
	{
		foreach(UIGridItem item in _GridList)
		{
			item.Reset();
			item.gameObject.SetActive(false);
			GridList.Clear();
		}
	}
	#endregion

	#region 点击物品展示信息
	public void ClickItem(UIDayLoginGoodsItem item)
	{
		if(oldItem!=null)
		{
			oldItem.SelecdIcon.gameObject.SetActive(false);
		}
		oldItem = item;
		// Skipped during a swipe, because OnSwipeClick is then the caller.
		if(_onSwipe)
		{
			if(Axes==tk2dUIScrollableArea.Axes.XAxis)
			{
				// The offset is the slot count between the item and the centre: N=5, step 10, item
				// at x=50 gives (30-50)/10 = -2, a two-slot shift left.
				OnSwipeClick((float)(Math.Ceiling(GridList.Count / 2f) * (Gap.x+ItemSize.x) - item.transform.localPosition.x) /(Gap.x+ItemSize.x));
			}
			else
			{
				OnSwipeClick((float)(Math.Ceiling(GridList.Count / 2f) * (Gap.y+ItemSize.y) - item.transform.localPosition.y) /(Gap.y+ItemSize.y));
			}
		}
		oldItem.SelecdIcon.gameObject.SetActive(true);
		oldItem.transform.localScale = Vector3.one;
		ShowGoodsName.text = MyGoodsManager.Instance.GetGoodsConfig(oldItem.GoodsData.TypeId).name;
		ShowGoodsDesc.text = MyGuildManage.BreakLine(MyGoodsManager.Instance.GetGoodsConfig(oldItem.GoodsData.TypeId).desc,ShowGoodsDesc,150);
		GoodsOne.SetData(item.GoodsData);
	}
	#endregion
}
