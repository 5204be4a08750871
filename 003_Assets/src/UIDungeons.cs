/*
 * Shows one dungeon chapter map at a time and slides between neighbouring chapters of a linked
 * list supplied by MyDungeonManager. Tab changes, arrow clicks and horizontal swipes all lead to
 * SetChapter. SetChapter retires the shown UIDungeonChapter, builds the next one through UIFactory
 * and picks the slide direction from the list links. The fields _type, _current and _queryState
 * are shared between these paths: the tab chooses the chapter list, and a query state, once set,
 * decides which chapter a refresh opens. While active the panel is registered with the tutorial
 * manager, which can point triggers at the elite tab or at a map node.
 */
using System;
using System.Collections.Generic;
using proto;
using UnityEngine;

/// <summary>
/// UI Dungeons.
/// </summary>
public class UIDungeons : UIPanelBase, ITutorialActivator, IDungeonModule, ITabbed
{
	public UISwipeDetector SwipeDetector;
	public tk2dUIToggleButtonGroup TabButton;
	public tk2dBaseSprite BackNormal;
	public tk2dBaseSprite BackElite;
	public GameObject ButtonElite;
	public GameObject Prefab_Arrow;
	public UIQueryDungeonsHand Prefab_Hand;

	/// <summary>
	/// Only x is used, as the distance (±905) a chapter slides to or from on either side.
	/// </summary>
	private readonly Vector2 Size = new Vector2(905, 485);
	private Vector3 LeftPosition {
		get {
			return new Vector3 (-Size.x, 0);
		}
	}
	private Vector3 RightPosition {
		get {
			return new Vector3 (Size.x, 0);
		}
	}
	
	/// <summary>
	/// Set at the end of the first activation and cleared in Dispose. While it is false,
	/// UpdateDungeonModule may jump to a different chapter instead of refreshing the shown one.
	/// </summary>
	private bool _activated;
	/// <summary>
	/// Set by SetQuery. While it is non-null, UpdateDungeonModule opens this state's chapter rather
	/// than the player's current one, and every newly built chapter view receives it.
	/// </summary>
	private DungeonState _queryState;

	/// <summary>
	/// Creates a chapter view through the factory. If the map has no arrow or hand yet and the
	/// matching prefab is assigned, it adds one inactive instance of each to the map. It then
	/// parents the view at the container origin and activates it.
	/// </summary>
	private UIDungeonChapter GetChapter (LinkedListNode<DungeonChapter> chapter)
	{
		var go = UIFactory.Instance.CreateDungeonChapter (chapter.Value);
		var c = go.GetComponent<UIDungeonChapter> ();

		if (c.Map.Arrow == null && Prefab_Arrow != null) {
			c.Map.Arrow = UnityEngine.Object.Instantiate (Prefab_Arrow) as GameObject;
			c.Map.Arrow.transform.parent = c.Map.transform;
			c.Map.Arrow.SetActive (false);
		}
		if (c.Map.Hand == null && Prefab_Hand != null) {
			c.Map.Hand = UnityEngine.Object.Instantiate (Prefab_Hand) as UIQueryDungeonsHand;
			c.Map.Hand.transform.parent = c.Map.transform;
			c.Map.Hand.transform.localPosition = Vector3.zero;
			c.Map.Hand.gameObject.SetActive (false);
		}
		c.transform.parent = Container.transform;
		c.transform.localPosition = Vector3.zero;
		go.SetActive (true);
		return c;
	}

	protected override void _Awake ()
	{
		base._Awake ();
		LeftButton.OnClick += OnLeftClick;
		RightButton.OnClick += OnRightClick;
		SwipeDetector.OnSwipe+=OnSwipe;

		// Starts on the first tab with the normal background visible. OnTabChange is subscribed
		// only after this, so the initial selection cannot run it.
		TabButton.SelectedIndex = 0;
		if (BackNormal != null) {
			BackNormal.gameObject.SetActive (TabButton.SelectedIndex == 0);
		}
		if (BackElite != null) {
			BackElite.gameObject.SetActive (TabButton.SelectedIndex == 1);
		}
		TabButton.OnChange += OnTabChange;
    }

	protected override void _OnMaskClick ()
	{
		base._OnMaskClick ();
		Close ();
	}

    protected override void _OnActived ()
	{
		base._OnActived ();

		UpdateDungeonModule ();

		MyTutorialManager.Instance.RegisterTutorialUI (this);
		// Set after UpdateDungeonModule so that the first update still follows the
		// not-yet-activated rule and may jump to the player's current chapter.
		_activated = true;
    }

	protected override void _SetShow ()
	{
		base._SetShow ();
    }
    #region 标签页切换
    /// <summary>
    /// The tab index equals this type's value minus one; OnTabChange pairs 0 with Normal and 1 with
    /// Elite. UpdateDungeonModule returns early while the type is None.
    /// </summary>
    private DungeonType _type;
	private UIDungeonChapter _current;
	
	public tk2dUIItem[] Masks;
	public GameObject Container;
	public tk2dUIItem LeftButton;
	public tk2dUIItem RightButton;
	
	/// <summary>
	/// Brings the tab and _type in line without loading a chapter. The handler is detached around
	/// the assignment so the change cannot re-enter OnTabChange. Dispose uses this to reset to
	/// Normal.
	/// </summary>
	private void SwichDungeonTypeNoEvent (DungeonType type)
	{		
		if (_type != type) {
			TabButton.OnChange -= OnTabChange;
			TabButton.SelectedIndex = (int)type-1;
			_type = type;
			TabButton.OnChange += OnTabChange;
		}
	}
	
	/// <summary>
	/// Does the same tab sync as above, then loads the player's current chapter for the new type.
	/// Nothing happens when the type is unchanged.
	/// </summary>
	private void SwitchDungeonType (DungeonType type)
	{
		if (_type != type) {
			_type = type;
			// Set Tab
			TabButton.OnChange -= OnTabChange;
			TabButton.SelectedIndex = (int)type-1;
			TabButton.OnChange += OnTabChange;
			
			SetToCurrent (type);
		}
	}

	private void SetToCurrent (DungeonType type)
	{
		SetChapter (GetCurrentChapter(type));
	}
	
	public void SetChapter (int id, DungeonType type)
	{
		var c = MyDungeonManager.Instance.GetChapter (id, type);
		SetChapter (c);
	}
	
	/// <summary>
	/// The whole call is ignored while the current view is still tweening. If the target is the
	/// current node's Previous, the old view leaves to the right and the new one enters from the
	/// left. If the target is Next, the old view leaves left and the new one enters from the right.
	/// Any other node, including the same one used as a refresh, is swapped in place with no slide.
	/// </summary>
	private void SetChapter (LinkedListNode<DungeonChapter> chapter)
	{		
		// Get Current
		UIDungeonChapter cur = _current;
		int dir = 0;
		
		// Remove from view
		if (_current != null) {
			if(!_current.TweenCompleted)
				return;
			if (_current.Chapter.Previous == chapter) {
				_current.Remove (RightPosition);
				dir = 1;
			} else if (_current.Chapter.Next == chapter) {
				_current.Remove (LeftPosition);
				dir = -1;
			} else {
				_current.Remove (_current.transform.localPosition);
			}
			_current = null;
		}

		_current = GetChapter (chapter);

		// Add to view
		if (_current != null) {
			_current.SetQuery (_queryState);
			_current.SetChapter (chapter);
			if (cur != null && dir != 0) {
				_current.Show (dir == -1 ? RightPosition : LeftPosition);
			} else {
				_current.Show ();
			}
        }

        // The left arrow shows only when an earlier chapter exists. The right arrow also needs the
        // last entry of the current chapter to have a non-null dungeonState.
        LeftButton.gameObject.SetActive (_current.Chapter.Previous != null);
		RightButton.gameObject.SetActive (_current.Chapter.Next != null && _current.Chapter.Value.Last.Value.dungeonState != null);
    }

	
	/// <summary>
	/// Removes the chapter view and resets the tab to Normal without loading a chapter. The
	/// backgrounds snap back to normal visible and elite transparent. Clearing _activated makes the
	/// next UpdateDungeonModule free to jump again.
	/// </summary>
	public override void Dispose ()
	{
		if (_current != null) {
			_current.RemoveFromView ();
			_current = null;
			SwichDungeonTypeNoEvent (DungeonType.Normal);
			if (BackNormal != null) {
				BackNormal.gameObject.SetActive (true);
				BackNormal.color = Color.white;
			}
			if (BackElite != null) {
				BackElite.gameObject.SetActive (false);
				BackElite.color = new Color (1, 1, 1, 0);
			}
		}
		
		MyTutorialManager.Instance.UnregisterTutorialUI (this);
		base.Dispose ();
		_activated = false;
	}
	
	protected override void _OnDeactived ()
	{
		base._OnDeactived ();
		MyTutorialManager.Instance.UnregisterTutorialUI (this);
	}
	
	/// <summary>
	/// Kills running tweens on both backgrounds first, so an earlier fade cannot finish after a
	/// quick second switch. The incoming sprite is activated before it fades to opaque. The
	/// outgoing sprite fades to transparent and is deactivated when that tween completes. A 0.01 s
	/// duration makes the change practically immediate.
	/// </summary>
	private void OnTabChange (tk2dUIToggleButtonGroup tabButton)
	{
		if (BackElite != null) {
			Holoville.HOTween.HOTween.Kill (BackElite);
		}
		if (BackNormal != null) {
			Holoville.HOTween.HOTween.Kill (BackNormal);
		}
		switch (tabButton.SelectedIndex) {
		case 0:
			// Back
			if (BackElite != null) {
				Holoville.HOTween.HOTween.To (BackElite, 0.01f, new Holoville.HOTween.TweenParms ()
				                              .Prop ("color", new Color (1, 1, 1, 0)).OnComplete (delegate {
					BackElite.gameObject.SetActive (false);
				}));
			}
			if (BackNormal != null) {
				BackNormal.gameObject.SetActive (true);
				Holoville.HOTween.HOTween.To (BackNormal, 0.01f, new Holoville.HOTween.TweenParms ()
				                              .Prop ("color", new Color (1, 1, 1, 1)));
			}
			SwitchDungeonType (DungeonType.Normal);
			break;
		case 1:
			// Back
			if (BackElite != null) {
				BackElite.gameObject.SetActive (true);
				Holoville.HOTween.HOTween.To (BackElite, 0.01f, new Holoville.HOTween.TweenParms ()
				                              .Prop ("color", new Color (1, 1, 1, 1)));
			}
			if (BackNormal != null) {
				Holoville.HOTween.HOTween.To (BackNormal, 0.01f, new Holoville.HOTween.TweenParms ()
				                              .Prop ("color", new Color (1, 1, 1, 0)).OnComplete (delegate {
					BackNormal.gameObject.SetActive (false);
				}));
			}
			SwitchDungeonType (DungeonType.Elite);
			break;
		}
	}

    /// <summary>
    /// Swipes wider than 15 units act like the arrows: positive x goes to the previous chapter and
    /// negative x to the next. Smaller movements do nothing.
    /// </summary>
    private void OnSwipe (Vector3 vector)
	{
		if (vector.x > 15) {
			OnLeftClick ();
		} else if (vector.x < -15) {
			OnRightClick ();
		}   
    }
	
	private void OnLeftClick ()
    {
        // The arrow's visibility, set by SetChapter, is the guard, so swipes cannot step past
        // either end of the list.
        if (LeftButton.gameObject.activeInHierarchy) {
			SetChapter (_current.Chapter.Previous);
        } 
    }
	
	private void OnRightClick ()
    {
        if (RightButton.gameObject.activeInHierarchy) {
			// If the next chapter's Level_Min is above the player level, a localized message with
			// that level is shown instead of switching. For example, Level_Min 20 at player level
			// 18 shows the message.
			if(_current.Chapter.Next.Value.Level_Min > mySingleton<PlayerInfo>.Instance.level){
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("dungeonchapter_levelmsg"),_current.Chapter.Next.Value.Level_Min));
			}else{
				SetChapter (_current.Chapter.Next);
            }
		} 
    }
    #endregion

    #region IDungeonModule implementation

    /// <summary>
    /// Shows the elite tab button only when an elite chapter is reachable. The view jumps to the
    /// query chapter, or else to the player's current chapter, in two cases. The first is when
    /// nothing is shown. The second is before activation, when the shown chapter sits just before
    /// that current one or has another type. In all other cases the shown chapter is rebuilt in
    /// place.
    /// </summary>
    public void UpdateDungeonModule ()
	{
        if (_type == DungeonType.None) {
			return;
		}
		
		ButtonElite.SetActive (GetCurrentChapter (DungeonType.Elite) != null);
		
		// Get Next
		var next = GetCurrentChapter (_type );

		if (_current == null || (!_activated && (_current.Chapter == next.Previous || _current.Chapter.Value.Type != _type))) {
			if (_queryState != null) {
				SetChapter (_queryState.Chapter);
			} else {
				SetChapter (next);
			}
		} else {
			SetChapter (_current.Chapter);
		}
	}
	
	/// <summary>
	/// Takes the chapter of the next dungeon, or of the current one when there is no next. If that
	/// chapter's Level_Min is above the player level, it steps back one node, which is null for the
	/// first chapter.
	/// </summary>
	public LinkedListNode<DungeonChapter> GetCurrentChapter (DungeonType type)
	{
		var state = MyDungeonManager.Instance.GetDungeonNext (type);
		if (state == null) {
			state = MyDungeonManager.Instance.GetDungeonCurrent (type);
		}
		var current = state.Value.Chapter;		
		if (current.Value.Level_Min > mySingleton<PlayerInfo>.Instance.level) {
			current = current.Previous;
		}
		return current;
	}
	#endregion

    #region ITutorialActivator implementation
    public TutorialActivatorID ActivatorID {
		get { return TutorialActivatorID.Dungeons; }
	}

	
	/// <summary>
	/// Only the first config item is used. On a FeatureEnabled event the trigger targets the second
	/// tab button, the one OnTabChange maps to Elite. Otherwise it searches the shown map for the
	/// node whose dungeon config id equals the trigger's param. If no node matches, it requests a
	/// delayed refresh of 10 and returns false without registering the trigger.
	/// </summary>
	public bool ActiveTutorialUI (TutorialConfig config, TutorialEvent e)
    {
		TutorialTrigger_UI trigger;
		int k = 0;
		if (e.Type == TutorialEventType.FeatureEnabled) {
			trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
			trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig (config.items [k]);
			trigger.UIItem = TabButton.ToggleBtns [1].uiItem;
			MyTutorialManager.Instance.RegisterTrigger (trigger);

            return true;
		}

		trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
		trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig (config.items [k]);

		UIDungeonChapterNode_Base node = null;
		foreach (var n in _current.Map.Nodes) {
			if (n.Data.Value.dungeonConfig.id == trigger.TriggerConfig.param) {
				node = n;
				break;
			}
		}

		if (node == null) {
			MyTutorialManager.Instance.DelayRefresh (10);
			return false;
		}

		trigger.UIItem = node.UIItem;
		MyTutorialManager.Instance.RegisterTrigger (trigger);
        return true;
    }
	
	public void DeactiveTutorialUI ()
	{
	}
	#endregion


	#region ITabbed implementation
	/// <summary>
	/// Sets the tab.
	/// </summary>
	/// <param name="index">Index.</param>
	public void SetTab (int index)
	{
		// Tab index plus one gives the type, the reverse of SelectedIndex = type - 1.
		DungeonType type = (DungeonType)Enum.ToObject(typeof(DungeonType), index+1);
		SwitchDungeonType (type);
	}
	#endregion

	/// <summary>
	/// Sets the query.
	/// </summary>
	/// <param name='state'>
	/// State.
	/// </param>
	public void SetQuery (DungeonState state)
	{		
		// Stored before the switch, so any chapter view built during the type change already
		// receives it. The explicit SetChapter then moves to the query chapter whether or not the
		// type changed.
		_queryState = state;
		SwitchDungeonType (state.Chapter.Value.Type);
		SetChapter (_queryState.Chapter);
    }
}
