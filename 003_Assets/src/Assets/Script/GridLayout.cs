/*
 * Positions a list of UIGridItem cells in rows and columns inside a tk2dUIScrollableArea. It keeps
 * only the items near the scrolled window active or alive. SetData stores the list and marks it
 * dirty, and then Update (with AutoUpdate), ManualUpdate or Refresh runs one of two paths. The
 * static path keeps one item per data entry (_ApplyDatas, _Layout) and toggles activation by
 * scroll position (_UpdateActive). The dynamic path, used when DynamicLayout is set and a
 * ScrollableArea exists, only creates items for a sliding window of data indices (_DynamicLayout,
 * _DynamicUpdateActive). Both paths recycle items through one shared stack via CreateItem and
 * DestroyItem, and scroll events rerun the matching activation step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// 使用这个类前先确保自己确实需要这个类，
/// 这个设计不是万能的
/// </summary>
public class GridLayout : MonoBehaviour {

	/// <summary>
	/// When true, Update applies pending data on the frame after SetData; when false the caller
	/// must call ManualUpdate or Refresh.
	/// </summary>
	public bool AutoUpdate = true;

	/// <summary>
	/// When true, Start fills the grid with a random number of null entries so the layout can be
	/// seen without real data.
	/// </summary>
	public bool DoTest = true;

	/// <summary>
	/// Selects the windowed path that creates items only around the visible range; Refresh and
	/// ManualUpdate use it only when ScrollableArea is also set.
	/// </summary>
	public bool DynamicLayout = true;

	/// <summary>
	/// Items per row on the Y axis, or per column on the X axis; every index is divided by it, so
	/// it must be nonzero.
	/// </summary>
	public int Column;

	public Vector2 ItemSize;

	/// <summary>
	/// Space between neighbouring items; Awake folds it into ItemStride.
	/// </summary>
	public Vector2 Gap;  
    /// <summary>
    /// Local position of the item at row 0, column 0; rows are laid out from it with y decreasing.
    /// </summary>
    public Vector2 Offset;
	/// <summary>
	/// Distance from one cell to the next, ItemSize + Gap, computed once in Awake, so later changes
	/// to ItemSize or Gap are not picked up.
	/// </summary>
	private Vector2 ItemStride;

    /// <summary>
    /// Prefab copied only when the cache is empty.
    /// </summary>
    public UIGridItem Template;



	//优化方式：
	//1、隐藏超出范围的UIGridItem
	//2、动态创建UIGridItem

	private List<UIGridItem> _items = new List<UIGridItem>();

	/// <summary>
	/// Recycled items: DestroyItem pushes here and CreateItem pops from here before instantiating.
	/// </summary>
	private readonly Stack<UIGridItem> _itemCache = new Stack<UIGridItem>();
	
	/// <summary>
	/// Held by reference exactly as passed to SetData; item Index values are positions in this
	/// list.
	/// </summary>
	private List<IGridDataHolder> _datas = new List<IGridDataHolder>();

    public tk2dUIScrollableArea ScrollableArea;
    /// <summary>
    /// When true, the layout never writes ContentLength, leaving the area's length to whatever else
    /// shares it.
    /// </summary>
    public bool SharedScrollableArea;
    /// <summary>
    /// YAxis fills each row left to right and stacks rows downward; XAxis swaps the roles, filling
    /// each column top to bottom and placing columns rightward.
    /// </summary>
    public tk2dUIScrollableArea.Axes Axes = tk2dUIScrollableArea.Axes. YAxis;
    /// <summary>
    /// Extent of the laid-out content, recomputed by _Layout and _DynamicLayout and exposed as
    /// AreaSize.
    /// </summary>
    private Vector2 _AreaSize = new Vector2();


    /// <summary>
    /// Raised with the clicked cell; each item's OnClick is wired to OnGridItemClick when the item
    /// is first instantiated.
    /// </summary>
    public event Action<UIGridItem>   OnItemClick;

	void Awake()
	{
		if (Column == 0)
		{
			myDebug.LogError("GridController::Awake Column or   cannot be 0");
		}

		// Stride is fixed here, so ItemSize and Gap must be set before Awake runs.
		ItemStride = ItemSize + Gap;

        if (ScrollableArea != null)
        {
            ScrollableArea.OnScroll += _OnScroll;
        }
		
	}
	
	void Start()
    {
        if (DoTest)
	    {
	        _datas = new List<IGridDataHolder>();
	        // Random.Range is redrawn on every loop check, but i only stops once it reaches a
	        // drawn value, so the list ends up with between 7*Column and 12*Column-1 null entries.
	        for (int i = 0; i < UnityEngine.Random.Range(7 * Column, 12*Column); ++i)
	        {
	            _datas.Add(null);
	        }
	
	        SetData(_datas);
	    }
    }

	// Update is called once per frame
	void Update () 
	{

		// Runs at most once per SetData, because ManualUpdate clears the dirty flag.
		if (_dataDirty && AutoUpdate)
		{
			ManualUpdate();
		}
	}

	/// <summary>
	/// Rebuilds unconditionally, unlike ManualUpdate. On the dynamic path it forces the dirty flag
	/// first, so _DynamicUpdateActive recycles every item and rebuilds the window from the current
	/// scroll position.
	/// </summary>
	public void Refresh()
	{
	    if (DynamicLayout && ScrollableArea != null)
	    {
	        _dataDirty = true;
            _DynamicLayout();
            _DynamicUpdateActive();
	    }
	    else
	    {
            _ApplyDatas();
            _Layout();
            _UpdateActive();
	    }

	  _dataDirty = false;
	}

	/// <summary>
	/// Applies pending data only if SetData marked it dirty, and returns whether anything was done.
	/// The flag stays set during the dynamic calls so _DynamicUpdateActive discards the old window.
	/// </summary>
	public bool ManualUpdate()
	{
		if (_dataDirty)
		{
		    if (DynamicLayout && ScrollableArea != null)
		    {
                _DynamicLayout();
                _DynamicUpdateActive();
		    }
		    else
		    {
                _ApplyDatas();
                _Layout();
                _UpdateActive();
		    }
		    _dataDirty = false;

			return true;
		}

		return false;
	}

	/// <summary>
	/// Resizes _items to match _datas. Surplus items are recycled from the end and missing ones are
	/// created with their data and index. Only items that existed before get their index and data
	/// refreshed here, since new ones received them in CreateItem. Example: 5 items and 3 entries
	/// recycle items 4 and 3 and update 0 to 2; 3 items and 5 entries create 3 and 4 and update 0
	/// to 2.
	/// </summary>
	private void _ApplyDatas()
	{
		int itemCount = _items.Count;
		int dataCount = _datas.Count;

		
		int i = 0;
		UIGridItem gridItem = null;

		if (itemCount > dataCount)
		{
			// Removing from the end keeps the indices of the items still to be visited valid.
			i = itemCount - 1;
			for (; i >= dataCount; i--)
			{
				gridItem = _items[i];
				_items.RemoveAt(i);

				DestroyItem(gridItem);
			}
		}

		if (dataCount > itemCount)
		{
			i = itemCount;
			for (; i < dataCount; i++)
			{
				gridItem = CreateItem(_datas[i], i);
				gridItem.gameObject.SetActive(true);
				_items.Add(gridItem);
			}
		}

		int updateCount = Mathf.Min(_items.Count, itemCount);
		i = 0;
		for (; i < updateCount;i++)
		{
			gridItem = _items[i];
			gridItem.Index = i;
			gridItem.SetData(_datas[i], _userData);
		}
	}

	private void OnGridItemClick(UIGridItem item)
	{
		if (OnItemClick != null)
		{
			OnItemClick(item);
		}
	}

    private object _userData;

    /// <summary>
    /// Places every item from its Index, with row = Index / Column and col = Index % Column.
    /// Example with Column 3 and Index 7: row 2, col 1, so on the Y axis x = ItemStride.x +
    /// Offset.x and y = -2*ItemStride.y + Offset.y; the X axis swaps row and col. It then computes
    /// _AreaSize and, unless the area is shared, writes ContentLength.
    /// </summary>
    void _Layout()
    {
        int row = 0;
        int col = 0;
        Vector3 localPos = new Vector3();
        if (Axes == tk2dUIScrollableArea.Axes.YAxis)
        {
            foreach (var gridItem in _items)
            {
                row = Mathf.FloorToInt(gridItem.Index / Column);
                col = gridItem.Index % Column;
                gridItem.Col = col;
                gridItem.Row = row;
                localPos.x = ItemStride.x * col + Offset.x;
                localPos.y = -(ItemStride.y * row) + Offset.y;
                gridItem.transform.localPosition = localPos;
            }
        }
        else
        {
            foreach (var gridItem in _items)
            {
                row = Mathf.FloorToInt(gridItem.Index / Column);
                col = gridItem.Index % Column;
                gridItem.Col = col;
                gridItem.Row = row;
                localPos.x = ItemStride.x * row + Offset.x;
                localPos.y = -(ItemStride.y * col) + Offset.y;
                gridItem.transform.localPosition = localPos;
            }
        }

        if (_items.Count > 0)
        {
            // Size comes from the last data entry: col is capped at Column-1 so that a single
            // short row is not padded, and row is the last row. Example with 10 entries and Column
            // 3: col 2 and row 3, so the Y-axis height is 3*ItemStride.y - Offset.y +
            // ItemSize.y/2.
            col = Mathf.Min(_datas.Count - 1, Column - 1);
            row = Mathf.FloorToInt((_datas.Count-1) / Column);
            if (Axes == tk2dUIScrollableArea.Axes.YAxis)
            {
                _AreaSize.Set(Mathf.Abs(ItemStride.x * col + Offset.x) + ItemSize.x / 2, ItemStride.y * row - Offset.y+ ItemSize.y/2);
            }
            else
            {
                _AreaSize.Set(Mathf.Abs(ItemStride.x * row + Offset.x) + ItemSize.x / 2, ItemStride.y * col - Offset.y + ItemSize.y / 2);
            }
        }
        else
        {
            // With no items the size falls back to the offset alone; the clamp below keeps
            // ContentLength from going negative.
            _AreaSize.Set(Offset.x, -Offset.y);
        }


        if (!SharedScrollableArea && ScrollableArea != null)
        {
            if (_items.Count > 0)
            {
                if (Axes  == tk2dUIScrollableArea.Axes.XAxis)
                {
                    ScrollableArea.ContentLength = _AreaSize.x;
                }
                else if (Axes ==  tk2dUIScrollableArea.Axes.YAxis)
                {
                    ScrollableArea.ContentLength = _AreaSize.y;
                }
            }
            else
            {
                if (Axes == tk2dUIScrollableArea.Axes.XAxis)
                {
                    ScrollableArea.ContentLength = Mathf.Max(0.0f,_AreaSize.x);
                }
                else if (Axes == tk2dUIScrollableArea.Axes.YAxis)
                {
                    ScrollableArea.ContentLength = Mathf.Max(0.0f, _AreaSize.y);
                }
            }

        }
    }

    /// <summary>
    /// Static path: all items already exist, so this only shows those whose Index lies in a window
    /// around the scroll position and hides the rest through SetItemActivated.
    /// </summary>
    void _UpdateActive()
    {
        if (ScrollableArea == null)
        {
            return;
        }

        if (Axes  == tk2dUIScrollableArea.Axes.XAxis)
        {
            // Value is scaled by the scrollable range ContentLength - VisibleAreaLength to give a
            // scroll offset in content units.
            float value = ScrollableArea.Value* (ScrollableArea.ContentLength - ScrollableArea.VisibleAreaLength);
            // Here Offset.x is subtracted, while the Y axis adds Offset.y; each step of the offset
            // skips a whole column of Column items.
            int firstVisibleIndex = Mathf.FloorToInt((value - Offset.x) / ItemStride.x) * Column;
            int lastVisibleIndex = (Mathf.FloorToInt(ScrollableArea.VisibleAreaLength / ItemStride.x) + 2) * Column + firstVisibleIndex;
            int itemCount = _items.Count;
            int extraCount = lastVisibleIndex + Column;
            for (int i = 0; i < itemCount; ++i)
            {
                UIGridItem item = _items[i];
                if (item.Index < firstVisibleIndex)
                {
                    _SetActive(item, false);
                }
                else if (item.Index >= extraCount) //留一倍的数量给用户做动画显示或者其他逻辑
                {
                    _SetActive(item, false);
                }
                else
                {
                    _SetActive(item, true);
                }
            }
        }
        else
        {
            float normalVaue = ScrollableArea.Value * (ScrollableArea.ContentLength - ScrollableArea.VisibleAreaLength);
            // Example with Column 3, ItemStride.y 100, Offset.y 0, VisibleAreaLength 350,
            // ContentLength 1350 and Value 0.5: the offset is 500 and the first row is 5, so
            // firstVisibleIndex is 15. lastVisibleIndex is (3+2)*3+15 = 30 and extraCount is 33,
            // so items 15 to 32 are active.
            int firstVisibleIndex = Mathf.FloorToInt((normalVaue + Offset.y) / ItemStride.y) * Column;
            int lastVisibleIndex = (Mathf.FloorToInt(ScrollableArea.VisibleAreaLength / ItemStride.y) + 2) * Column + firstVisibleIndex;
            int itemCount = _items.Count;
            int extraCount = lastVisibleIndex + Column;
            for (int i = 0; i < itemCount; ++i)
            {
                UIGridItem item = _items[i];
                if (item.Index < firstVisibleIndex)
                {
                    _SetActive(item, false);
                }
                else if (item.Index >= extraCount)
                {
                    _SetActive(item, false);
                }
                else
                {
                    _SetActive(item, true);
                }
            }
        }
    }



    /// <summary>
    /// Dynamic counterpart of the sizing in _Layout: it needs only the data count, since items are
    /// placed as they are created, and it always clamps ContentLength at zero.
    /// </summary>
    private void _DynamicLayout()
    {
        int row = 0;
        int col = 0;
        if (_datas.Count > 0)
        {
            col = Mathf.Min(_datas.Count - 1, Column - 1);
            row = Mathf.FloorToInt((_datas.Count-1) / Column);
            if (Axes == tk2dUIScrollableArea.Axes.YAxis)
            {
                _AreaSize.Set(Mathf.Abs(ItemStride.x * col + Offset.x) + ItemSize.x / 2, ItemStride.y * row - Offset.y + ItemSize.y / 2);
            }
            else
            {
                _AreaSize.Set(Mathf.Abs(ItemStride.x * row + Offset.x) + ItemSize.x / 2, ItemStride.y * col - Offset.y + ItemSize.y / 2);
            }
        }
        else
        {
            _AreaSize.Set(Offset.x, -Offset.y);
        }


        if (!SharedScrollableArea && ScrollableArea != null)
        {
            if (Axes == tk2dUIScrollableArea.Axes.XAxis)
            {
                ScrollableArea.ContentLength = Mathf.Max(0.0f, _AreaSize.x);
            }
            else if (Axes == tk2dUIScrollableArea.Axes.YAxis)
            {
                ScrollableArea.ContentLength = Mathf.Max(0.0f, _AreaSize.y);
            }
        }
    }

    /// <summary>
    /// Keeps _items as a run of consecutive data indices starting at _dynamicFirstVisiable, so
    /// _items[k].Index equals _dynamicFirstVisiable + k; -1 means no run exists. It trims the run
    /// at both ends to the wanted window, then creates items in front and behind to fill it,
    /// placing each one as _Layout would.
    /// </summary>
    void _DynamicUpdateActive()
    {
        if (ScrollableArea == null)
        {
            return;
        }

        // On a data change every item is recycled and the run is reset, because the old items hold
        // entries from the previous list.
        if (_dataDirty)
        {
            for (int i = 0; i < _items.Count;i++)
            {
                DestroyItem(_items[i]);
            }
            _items.Clear();
            _dynamicFirstVisiable = -1;
        }

        int row = 0;
        int col = 0;
        float scrollPos = ScrollableArea.Value* (ScrollableArea.ContentLength - ScrollableArea.VisibleAreaLength);
        int firstVisiableIndex = 0;
        int firstInvisibleIndex = 0;
        int lastInvisibleIndex = 0;
        Vector3 localPos = new Vector3();
        if (Axes == tk2dUIScrollableArea.Axes.XAxis)
        {
            firstVisiableIndex = Mathf.FloorToInt((scrollPos - Offset.x) / ItemStride.x)*Column;
            firstInvisibleIndex = (Mathf.FloorToInt(ScrollableArea.VisibleAreaLength/ItemStride.x) + 2)*Column + firstVisiableIndex;
        }
        else
        {
            firstVisiableIndex = Mathf.FloorToInt((scrollPos + Offset.y) / ItemStride.y) * Column;
            firstInvisibleIndex = (Mathf.FloorToInt(ScrollableArea.VisibleAreaLength/ItemStride.y) + 2)* Column + firstVisiableIndex;
        }

        UIGridItem gridItem = null;

        // Clamped to a valid data index; with empty data this is 0 and lastInvisibleIndex is also
        // 0, so nothing is created.
        int wantedFirstVisiable = Mathf.Max(0,Mathf.Min(_datas.Count-1, firstVisiableIndex));
        // Exclusive end of the run, one row past firstInvisibleIndex and never beyond the data
        // count.
        lastInvisibleIndex = Mathf.Max(0, Mathf.Min(firstInvisibleIndex + Column, _datas.Count)); //多显示后面一行
        if (_items.Count > 0)
        {
            // Recycles from the front one item at a time, advancing the run start with each
            // removal; emptying the list resets the run so that it is rebuilt below.
            while (_dynamicFirstVisiable >= 0 && _dynamicFirstVisiable < wantedFirstVisiable)
            {
                _dynamicFirstVisiable += 1;
                DestroyItem(_items[0]);
                _items.RemoveAt(0);
                if (_items.Count == 0)
                {
                    _dynamicFirstVisiable = -1;
                    break;
                }
            }
        }

        if (_items.Count > 0)
        {
            // Recycles from the back until the run ends no later than lastInvisibleIndex.
            while (_dynamicFirstVisiable >= 0 && (_dynamicFirstVisiable + _items.Count) > lastInvisibleIndex)
            {
                DestroyItem(_items[_items.Count - 1]);
                _items.RemoveAt(_items.Count - 1);
                if (_items.Count == 0)
                {
                    _dynamicFirstVisiable = -1;
                    break;
                }
            }
        }
      
       if (Axes == tk2dUIScrollableArea.Axes.YAxis)
       {
           // No run is left, so it is built from scratch from the wanted start up to the end
           // index.
           if (_dynamicFirstVisiable < 0)
           {
               _dynamicFirstVisiable = wantedFirstVisiable;
               int count = Mathf.Min(_datas.Count, lastInvisibleIndex);
               for (int i= _dynamicFirstVisiable;i<count;i++)
               {
                   gridItem = CreateItem(_datas[i],i);
                   _items.Add(gridItem);
                   row = Mathf.FloorToInt(gridItem.Index / Column);
                   col = gridItem.Index % Column;
                   gridItem.Col = col;
                   gridItem.Row = row;
                   localPos.x = ItemStride.x * col + Offset.x;
                   localPos.y = -(ItemStride.y * row) + Offset.y;
                   gridItem.transform.localPosition = localPos;
                   gridItem.gameObject.SetActive(true);
               }
           }
           else
           {
               // After scrolling back, items are prepended one index at a time; inserting at 0
               // keeps the run in order.
               while (_dynamicFirstVisiable > wantedFirstVisiable)
               {
                    _dynamicFirstVisiable -= 1;

                   gridItem = CreateItem(_datas[_dynamicFirstVisiable],_dynamicFirstVisiable);
                   _items.Insert(0,gridItem);
                   row = Mathf.FloorToInt(gridItem.Index / Column);
                   col = gridItem.Index % Column;
                   gridItem.Col = col;
                   gridItem.Row = row;
                   localPos.x = ItemStride.x * col + Offset.x;
                   localPos.y = -(ItemStride.y * row) + Offset.y;
                   gridItem.transform.localPosition = localPos;
                   gridItem.gameObject.SetActive(true);
               }

               // Then appends items until the run reaches its end index.
               while (_dynamicFirstVisiable + _items.Count < lastInvisibleIndex)
               {
                   gridItem = CreateItem(_datas[_dynamicFirstVisiable + _items.Count], _dynamicFirstVisiable + _items.Count);
                   _items.Add(gridItem);
                   row = Mathf.FloorToInt(gridItem.Index / Column);
                   col = gridItem.Index % Column;
                   gridItem.Col = col;
                   gridItem.Row = row;
                   localPos.x = ItemStride.x * col + Offset.x;
                   localPos.y = -(ItemStride.y * row) + Offset.y;
                   gridItem.transform.localPosition = localPos;
                   gridItem.gameObject.SetActive(true);
               }
           }
       }
       else
       {
           // Same steps for the X axis, with row and col swapped in the position just as in
           // _Layout.
           if (_dynamicFirstVisiable < 0)
           {
               _dynamicFirstVisiable = wantedFirstVisiable;
               int count = Mathf.Min(_datas.Count, lastInvisibleIndex);
               for (int i= _dynamicFirstVisiable;i<count;i++)
               {
                   gridItem = CreateItem(_datas[i],i);
                   _items.Add(gridItem);
                   row = Mathf.FloorToInt(gridItem.Index / Column);
                   col = gridItem.Index % Column;
                   gridItem.Col = col;
                   gridItem.Row = row;
                   localPos.x = ItemStride.x * row + Offset.x;
                   localPos.y = -(ItemStride.y * col) + Offset.y;
                   gridItem.transform.localPosition = localPos;
                   gridItem.gameObject.SetActive(true);
               }
           }
           else
           {
               while (_dynamicFirstVisiable > wantedFirstVisiable)
               {
                    _dynamicFirstVisiable -= 1;

                   gridItem = CreateItem(_datas[_dynamicFirstVisiable],_dynamicFirstVisiable);
                   _items.Insert(0,gridItem);
                   row = Mathf.FloorToInt(gridItem.Index / Column);
                   col = gridItem.Index % Column;
                   gridItem.Col = col;
                   gridItem.Row = row;
                   localPos.x = ItemStride.x * row + Offset.x;
                   localPos.y = -(ItemStride.y * col) + Offset.y;
                   gridItem.transform.localPosition = localPos;
                   gridItem.gameObject.SetActive(true);
               }

               while (_dynamicFirstVisiable + _items.Count < lastInvisibleIndex)
               {
                   gridItem = CreateItem(_datas[_dynamicFirstVisiable + _items.Count], _dynamicFirstVisiable + _items.Count);
                   _items.Add(gridItem);
                   row = Mathf.FloorToInt(gridItem.Index / Column);
                   col = gridItem.Index % Column;
                   gridItem.Col = col;
                   gridItem.Row = row;
                   localPos.x = ItemStride.x * row + Offset.x;
                   localPos.y = -(ItemStride.y * col) + Offset.y;
                   gridItem.transform.localPosition = localPos;
                   gridItem.gameObject.SetActive(true);
               }
           }
       }

    }

	/// <summary>
	/// Goes through SetItemActivated so that the item's first-activation hook runs.
	/// </summary>
	void  _SetActive(UIGridItem item, bool value)
	{
        item.SetItemActivated(value);
	}

    /// <summary>
    /// Subscribes while enabled and unsubscribes in OnDisable, so a disabled grid does not react to
    /// scrolling.
    /// </summary>
    void OnEnable()
    {
        if (ScrollableArea != null)
        {
            ScrollableArea.OnScroll += _OnScroll;
        }
    }

    void OnDisable()
    {
        if (ScrollableArea != null)
        {
            ScrollableArea.OnScroll -= _OnScroll;
        }
    }

    /// <summary>
    /// Reruns only the activation step of the current path; data changes are still applied by
    /// Update, ManualUpdate or Refresh.
    /// </summary>
    void _OnScroll(tk2dUIScrollableArea scrollableArea)
    {
        if (DynamicLayout)
        {
            _DynamicUpdateActive();
        }
        else
        {
            _UpdateActive();
        }
    }

  /// <summary>
  /// Reuses a cached item when one exists. Only new instances are parented, scaled and wired to the
  /// click handler; pooled items keep the settings they got when they were made. Every item gets
  /// its index, its data and the current user data here.
  /// </summary>
  private UIGridItem CreateItem(IGridDataHolder data, int index)
	{
		UIGridItem item = null;
		if (_itemCache.Count > 0)
		{
			item = _itemCache.Pop();
		}
		else
		{
			item = GameObject.Instantiate(Template) as UIGridItem;
			item.transform.parent = transform;
			item.OnClick = OnGridItemClick;
			item.transform.localScale = Vector3.one;
		}
		item.Index = index;
        item.SetData(data, _userData);

		return item;
	}

	/// <summary>
	/// The item is not destroyed: it is reset, hidden and kept so CreateItem can reuse it.
	/// </summary>
	private void DestroyItem(UIGridItem item)
	{
		item.Reset();
		item.gameObject.SetActive(false);
		_itemCache.Push(item);
	}

	private bool _dataDirty;
	/// <summary>
	/// Only stores the list and user data and marks the grid dirty; nothing is laid out until
	/// Update, ManualUpdate or Refresh runs.
	/// </summary>
	public void SetData(List<IGridDataHolder> datas, object userData = null)
	{
		_dataDirty = true;
		_datas = datas;
	    _userData = userData;
	}

	/// <summary>
	/// Indexes _items, not the data list; on the dynamic path _items[0] holds data index
	/// _dynamicFirstVisiable.
	/// </summary>
	public UIGridItem GetItem(int index)
	{
		if (index < _items.Count)
		{
			return _items[index];
		}

		return null;
	}

	public List<UIGridItem> Items {
		get{ return _items;}
	}

	public Vector2 AreaSize {
		get{return _AreaSize;}
	}

    /// <summary>
    /// Data index of _items[0] on the dynamic path, or -1 when the run is empty and must be
    /// rebuilt.
    /// </summary>
    private int _dynamicFirstVisiable = -1;

    private int _dynamicMaxVisiable;

    /// <summary>
    /// Recycles every item and drops the data list, but leaves ContentLength and the dirty flag
    /// unchanged.
    /// </summary>
    public void Clear()
	{
		int itemCount = _items.Count;
		for (int i = itemCount - 1; i >= 0;i--)
		{
			DestroyItem(_items[i]);
		}
		_items.Clear();
		_AreaSize.Set(0, 0);
	    _datas = new List<IGridDataHolder>();
        _dynamicFirstVisiable = -1;
	}
}
