/*
 * Shows a row of star items and lights the first Value of them. Setting MaxValue also sets Size to
 * Step times MaxValue-1 on each axis, clamped at zero. Update creates or destroys stars to match
 * MaxValue, places star i at Step*i, and applies any pending change from SetValue or
 * SetValueWithoutAnimation.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIStars : MonoBehaviour {

	public int  MaxStars;

	private int _maxValue;

	public int MaxValue
	{
		get{return _maxValue;}
		set{	_maxValue = value;
				_size.Set(Mathf.Max(0, Step.x * (_maxValue - 1)),
							Mathf.Max(0, Step.y * (_maxValue - 1)));}
	}

	//stars之间的间距
	public Vector2 Step;

	public  UIStarItem Template;

	public int SortingLayerID;
	
	public int SortingOrder;
	
	public string SortingLayerName;



	void Awake()
	{
		// Defaults to MaxStars, or to 5 when MaxStars is not positive.
		if (MaxValue == 0)
		{
			MaxValue = MaxStars >0 ? MaxStars : 5;
		}
	}

	void SetMyStar()
	{
        SetValue(5);
	}

	private readonly List<UIStarItem> _items = new List<UIStarItem>();
	public void Update()
	{
		if (_items.Count != MaxValue)
		{
            for (int i = 0; i < MaxValue; ++i)	
            {
                UIStarItem item;
                if (i < _items.Count)
                {
                    item = _items[i];
                }
                else
                {
                    item = GameObject.Instantiate(Template) as UIStarItem;
                    item.transform.parent = transform;
                    item.transform.localScale = Vector3.one;
                    item.transform.localPosition = Vector3.zero;
                    item.SetSorting(SortingLayerID, SortingOrder);
                    _items.Add(item);
                }
                item.transform.localPosition = Step * i;
            }
            while (_items.Count > MaxValue)
            {
                GameObject.Destroy(_items[_items.Count - 1].gameObject);
                _items.RemoveAt(_items.Count - 1);
            }
		}

		// Every star is reassigned, so a value above MaxValue simply lights all of them.
		if (_changed)
		{
			_changed = false;

			for (int i = 0; i < MaxValue; ++i)
			{
				UIStarItem item = _items[i];
				item.WithAnimation = _animation;

				if (i < _value)
				{
					// Stars lit before the change get no delay, and newly lit ones are staggered
					// 0.2 seconds apart. Example going from 2 to 5: stars 0 to 2 get 0, star 3
					// gets 0.2 and star 4 gets 0.4.
					item.Delay = Mathf.Max(0, ((i - _curValue) * 0.2f));
					item.SetState(UIStarItemState.On);
				}
				else
				{
					item.SetState(UIStarItemState.Off);
				}
			}

		}
	}



	private int _value;
	public int Value
	{
		get
		{
			return _value;
		}
	}
	private int _curValue;

	private bool _changed;

	public void SetValue(int value)
	{
		_curValue = _value;
		_value = value;
		_changed = true;

		// The stars animate only when the value increases.
		_animation = _curValue < _value;
	}

	public void SetValueWithoutAnimation(int value)
	{
		_curValue = value;
		_value = value;
		_changed = true;
		
		_animation = false;
	}

	private bool _animation;

	private Vector2 _size = new Vector2();
	public Vector2 Size {get{return  _size;}}
}
