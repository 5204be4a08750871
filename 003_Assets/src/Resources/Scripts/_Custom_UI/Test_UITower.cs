/*
 * Drives the tower stage screen: UITower holds an array of stage items, each with a chest bubble,
 * and vertical swipes step a focus between stages and chests, which Update scrolls the content
 * container to with HOTween. SetTowerInfo reads the stage index and state from the tower manager,
 * marks each item passed, current, current chest or locked, and sets the focus. UITowerItem and
 * UITowerBubble change their look by tweening TowerSpriteProps, which writes Val, Sat and HueShift
 * into a material, and by playing or destroying a UIEffect. Clicks send requests through the tower
 * controller, and SetStageInfo fills and shows the enemy tips.
 */
using Holoville.HOTween;
using UnityEngine;

#region UITower
public class UITower : UIPanelBase
{
    public static UITower Instance;
    public tk2dUIItem ButtonReset;
    public tk2dUIItem ButtonRules;
    public tk2dUIItem ButtonExchange;


    public TextMesh TimesLeft;
    public Transform ShowPos;

    public GameObject StageItemContainer;
    public tk2dUIItem ListUIItem;
    public tk2dUIScrollableArea ScrollableArea;
    public tk2dCamera ContentCamera;
    public Vector3 CameraOffset;
    public UITowerItem[] Items;
    public tk2dSprite[] Overviews;

    public TowerEnemyTips Prefab_Tips;
    private TowerEnemyTips _tips;

    /// <summary>
    /// _currentIndex and _currentIsChest are the wanted focus, and _cameraIndex and _cameraIsChest
    /// are the focus last scrolled to; Update scrolls whenever they differ. Both indices start at
    /// 15, so Items must hold index 15 for the opening placement.
    /// </summary>
    private int _currentIndex = 15;
    private int _cameraIndex = 15;
    private Vector3 _downScreenPos;
    private bool _mouseIsDown;
    private bool _cameraIsChest;
    private bool _currentIsChest;

    private tk2dSprite _currentOverview;

    private TowerStageInfo _stageInfo;

    protected override void _Awake()
    {
        Instance = this;
        _tips = Instantiate(Prefab_Tips) as TowerEnemyTips;
        _tips.transform.parent = transform;
        _tips.transform.localPosition = Vector3.zero;
        _tips.Hide();
        // Index 0 is skipped, so Items[0] is never activated and the swipe logic never moves focus
        // below 1; null slots are allowed.
        for (int i = 1; i < Items.Length; i++)
        {
            UITowerItem item = Items[i];
            if (item == null) continue;
            item.Index = i;
            item.ShowPos = ShowPos.position;
            item.Activate();
        }
        ButtonReset.OnClickUIItem += OnButtonClick;
        ButtonRules.OnClickUIItem += OnButtonClick;
        ButtonExchange.OnClickUIItem += OnButtonClick;
        // Places the container at once, without a tween, so that item 15 sits at the camera
        // position minus CameraOffset.
        StageItemContainer.transform.position = ContentCamera.transform.position - CameraOffset - Items[_cameraIndex].transform.localPosition;
    }

    void Update()
    {
        if (_cameraIsChest != _currentIsChest || _currentIndex != _cameraIndex)
        {
            // A new focus is applied only when the camera transform is not being tweened; the
            // wanted focus is copied first so each change is handled once.
            if (!HOTween.IsTweening(ContentCamera.transform))
            {
                _cameraIndex = _currentIndex;
                _cameraIsChest = _currentIsChest;
                if (_cameraIsChest)
                    ScrollTo(Items[_cameraIndex].Bubble.transform);
                else
                    ScrollTo(Items[_cameraIndex].transform);
                SetOverview(_cameraIndex);
            }
        }

        // A press is recorded only while the panel is active and the enemy tips are hidden, and
        // only one press is tracked at a time.
        if (Input.GetMouseButtonDown(0) && !_mouseIsDown && IsActived && !_tips.IsShow)
        {
            _mouseIsDown = true;
            _downScreenPos = Input.mousePosition;
        }
        if (Input.GetMouseButtonUp(0) && _mouseIsDown)
        {
            _mouseIsDown = false;
            // A drag of more than 80 pixels upward moves focus one step back, from a chest to its
            // own stage or from a stage to the previous index's chest, e.g. stage 5, then chest 4,
            // then stage 4; at index 1 the stage stays focused.
            if (Input.mousePosition.y - _downScreenPos.y > 80)
            {
                if (_currentIsChest)
                {
                    _currentIsChest = false;
                }
                else
                {
                    _currentIndex -= 1;
                    if (_currentIndex < 1)
                    {
                        _currentIndex = 1;
                    }
                    else
                    {
                        _currentIsChest = true;
                    }
                }
            }
            else if (Input.mousePosition.y - _downScreenPos.y < -80)
            {
                // A drag of more than 80 pixels downward reverses that, e.g. stage 4, then chest
                // 4, then stage 5; on the last index the chest stays focused. Drags of 80 pixels
                // or less change nothing.
                if (_currentIsChest)
                {
                    _currentIndex += 1;
                    if (_currentIndex > Items.Length - 1)
                    {
                        _currentIndex = Items.Length - 1;
                    }
                    else
                    {
                        _currentIsChest = false;
                    }
                }
                else
                {
                    _currentIsChest = true;
                }
            }
        }
    }

    private void SetOverview(int index)
    {
        // Hides the previous overview before showing the one for index; Overviews must be longer
        // than index, but its entries may be null.
        if (_currentOverview != null)
        {
            _currentOverview.gameObject.SetActive(false);
        }
        _currentOverview = Overviews[index];
        if (_currentOverview != null)
        {
            _currentOverview.gameObject.SetActive(true);
        }
    }

    void OnButtonClick(tk2dUIItem item)
    {
        if (item == ButtonExchange)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ShopTabbed, 1);
        }
        else if (item == ButtonReset)
        {
            // Reset offers the confirm box only when ResetTimes is above zero, and sends
            // TowerReset only after Ok.
            if (mySingleton<MyTowerManager>.Instance.ResetTimes > 0)
            {
                mySingleton<MyUIManager>.Instance.ShowMessageBox(
                    mySingleton<MyLanguageManager>.Instance.GetSysText("tower_reset_tint "), UIMessageBoxType.OkCancel,
                    type =>
                    {
                        if (type == UIMessageBoxConfirmType.Ok)
                        {
                            mySingleton<MyNetManager>.Instance.towerController.TowerReset();
                        }
                    });
            }
        }
        else if (item == ButtonRules)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_TowerIntro);
        }
    }

    protected override void _OnActived()
    {
        base._OnActived();
        mySingleton<MyNetManager>.Instance.towerController.GetTowerInfo();
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
    }

    public void ScrollTo(Transform transform, float time = 0.5f)
    {
        // Killing the running container tween first lets a new scroll replace a half-finished one.
        HOTween.Kill(StageItemContainer.transform);
        // The container's end position is the camera position minus CameraOffset, minus the
        // target's parent local position and the target's own local position, reached linearly
        // over time (0.5 s by default).
        HOTween.To(StageItemContainer.transform, time, new TweenParms().Prop("position", ContentCamera.transform.position - CameraOffset - transform.parent.localPosition - transform.localPosition).Ease(EaseType.Linear));
        // Alongside the scroll, the camera zoom pulses to 1.08 over 0.25 s and back to 1 over
        // another 0.25 s.
        HOTween.To(ContentCamera, 0.25f, new TweenParms().Prop("zoomScale", 1.08f).OnComplete(() =>
        {
            HOTween.To(ContentCamera, 0.25f, new TweenParms().Prop("zoomScale", 1f));
        }));
    }

    protected override void _SetShow()
    {
        base._SetShow();
    }

    protected override void _SetClose()
    {
        base._SetClose();
    }

    public void SetStageInfo(TowerStageInfo stageInfo)
    {
        // Showing the tips also blocks new swipe presses in Update until they are hidden.
        _stageInfo = stageInfo;
        _tips.SetData(stageInfo);
        _tips.Show();
    }


    public void SetTowerInfo()
    {
        TimesLeft.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("tower_timesleft"),
            mySingleton<MyTowerManager>.Instance.ResetTimes);

        foreach (UITowerItem item in Items)
        {
            if (item == null) continue;
            // Items below StageIndex are marked passed and items above it locked.
            if (item.Index < mySingleton<MyTowerManager>.Instance.StageIndex)
            {
                item.SetPassed();
            }
            else if (item.Index > mySingleton<MyTowerManager>.Instance.StageIndex)
            {
                item.SetLocked();
            }
            else
            {
                // For the item at StageIndex, state 1 focuses the stage and state 2 its chest; any
                // other state changes neither visuals nor the chest flag, but the index is still
                // focused, and Update then scrolls to it.
                if (mySingleton<MyTowerManager>.Instance.StageState == 1)
                {
                    item.SetCurrent();
                    _currentIsChest = false;
                }
                else if (mySingleton<MyTowerManager>.Instance.StageState == 2)
                {
                    item.SetCurrentChest();
                    _currentIsChest = true;
                }
                _currentIndex = item.Index;
            }
        }

    }
}
#endregion

#region ScrollableProps
/// <summary>
/// Carries a scroll Value for a scrollable area: Update applies it without firing scroll events and
/// disables the area's UI item, and Complete enables the item again.
/// </summary>
public class ScrollableProps
{
    public float Value;
    public tk2dUIScrollableArea ScrollableArea;
    public tk2dUIItem ScrollableAreaUIItem;

    public void Update()
    {
        ScrollableArea.SetScrollPercentWithoutEvent(Value);
        if (ScrollableAreaUIItem.enabled)
        {
            ScrollableAreaUIItem.enabled = false;
        }
    }

    public void Complete()
    {
        ScrollableAreaUIItem.enabled = true;
    }
}
#endregion

#region class - UITowerBubble
/// <summary>
/// Chest bubble of one tower item; Activate must run before any Set call because it creates the
/// TowerSpriteProps those calls use.
/// </summary>
public class UITowerBubble : MonoBehaviour
{
    public tk2dSprite Icon;
    public tk2dUIItem UIItem;
    public int Index { get; set; }

    private UITowerItem.TowerItemState _state;

    private TowerSpriteProps _props;
    private UIEffect _effect;
	private bool _opening;

    void Awake()
    {
        UIItem.OnClick += OnItemClick;
    }

    public void Activate()
    {
        _props = new TowerSpriteProps { Sat = 1, Val = 1 };
        _props.Material = Icon.renderer.material;
    }

    void OnItemClick()
    {
		// While Current, the _opening flag lets only the first click send OpenChest until
		// SetCurrent runs again; in other states every click sends it, though SetLocked and
		// SetPassed disable the collider.
		if(_state == UITowerItem.TowerItemState.Current)
		{
			if(_opening)
				return;
			_opening = true;
		}
		mySingleton<MyNetManager>.Instance.towerController.OpenChest();
    }
	
	private void SendOpen(UIEffect effect)
	{
		_opening = false;
		mySingleton<MyNetManager>.Instance.towerController.OpenChest();
	}

    public void SetLocked()
    {
        gameObject.SetActive(true);
        UIItem.collider.enabled = false;
        Icon.SetSprite("bubble_normal");
        // The material is read again after SetSprite so the props write to the renderer's material
        // as it is after the sprite change.
        _props.Material = Icon.renderer.material;
        _state = UITowerItem.TowerItemState.Locked;

        // Stops the pulse started by SetCurrent and restores a plain look with Val 1.
        HOTween.Kill(_props);
        _props.Val = 1;
        _props.Update();

        if (_effect != null)
        {
            _effect.Destroy();
            _effect = null;
        }
        Icon.transform.localPosition = Vector3.zero;
        HOTween.Kill(Icon.transform);
    }

    public void SetCurrent()
    {
        gameObject.SetActive(true);
        UIItem.collider.enabled = true;
        Icon.SetSprite("bubble_normal");
        _props.Material = Icon.renderer.material;
        _state = UITowerItem.TowerItemState.Current;
        _opening = false;

        HOTween.Kill(_props);
        _props.Val = 1;
        _props.Update();
        // Val pulses between 1 and 1.5 every 0.5 s without end while the chest is current.
        HOTween.To(_props, 0.5f, new TweenParms().Prop("Val", 1.5f).Loops(-1, LoopType.Yoyo).OnUpdate(_props.Update));
        if (_effect == null)
        {
            // The effect is made once and replayed on later SetCurrent calls until SetLocked or
            // SetPassed destroys it.
            _effect = UIFactory.Instance.CreateUIEffect(UIEffectType.tower_effect2);
        }
        _effect.Play(transform, Vector3.zero);
        Icon.transform.localPosition = Vector3.zero;
        // The icon bobs 10 units down and back with a random 2 to 3 s period per call.
        HOTween.To(Icon.transform, UnityEngine.Random.Range(2f, 3f), new TweenParms().Prop("localPosition", new Vector3(0f, -10f)).Ease(EaseType.EaseInOutSine).Loops(-1, LoopType.Yoyo));
    }

    public void SetPassed()
    {
        // Unlike the other states this does not activate the GameObject; it shows the broken
        // sprite and stops any pulse, effect and bob.
        UIItem.collider.enabled = false;
        Icon.SetSprite("bubble_broken");
        _props.Material = Icon.renderer.material;
        _state = UITowerItem.TowerItemState.Passed;

        HOTween.Kill(_props);
        _props.Val = 1f;
        _props.Update();
        
        if (_effect != null)
        {
            _effect.Destroy();
            _effect = null;
        }
        Icon.transform.localPosition = Vector3.zero;
        HOTween.Kill(Icon.transform);
    }


}
#endregion

#region class - UITowerEnemyItem
public class UITowerEnemyItem : UIGridItem
{
    public tk2dUIItem UIItem;
    public tk2dSprite Icon;
    public tk2dSprite Color;
    public TextMesh Level;
    public UIStars Stars;
    public tk2dUIProgressBar Progress_Hp;
    public tk2dUIProgressBar Progress_Mp;
    public GameObject Mask_Dead;

    private TowerEnemyHeroData _Info;

    void Awake()
    {
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _Info = data as TowerEnemyHeroData;
        if (_Info == null) return;
        Level.text = _Info.data.level.ToString();
        // The frame sprite name ends with the colour as a number, and the head sprite is named by
        // the config id.
        Color.SetSprite("hero_icon_frame_" + (ushort)_Info.config.color);
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _Info.config.id);
        Stars.MaxValue = _Info.data.star;
        Stars.SetValueWithoutAnimation(_Info.data.star);
        // Without attr the hero shows full HP and alive; with it, HP is attr.hp over data.hp, e.g.
        // 300 of 1200 gives 0.25, and hp of zero or less shows the dead mask.
        if (_Info.attr == null)
        {
            Progress_Hp.Value = 1;
            Mask_Dead.SetActive(false);
        }
        else
        {
            Progress_Hp.Value = (float)_Info.attr.hp / _Info.data.hp;
            Mask_Dead.SetActive(_Info.attr.hp <= 0);
        }
    }

    public void Show()
    {


    }


    public void Hide()
    {

    }
}

public class TowerEnemyHeroData : IGridDataHolder
{
    public HeroConfig config;
    public proto.p_hero data;
    /// <summary>
    /// attr may be null, which UITowerEnemyItem reads as full health.
    /// </summary>
    public proto.p_hero_attr attr;
}
#endregion

#region class - UITowerItem
public class UITowerItem : MonoBehaviour
{
    
    public enum TowerItemState
    {
        Passed,
        Current,
        CurrentChest,
        Locked
    }
    public tk2dSprite ImageSprite;
    public tk2dSprite FlagSprite;
    public tk2dUIItem UIItem;
    public UITowerBubble Bubble;

    private Vector3 _originPos;
    private Vector3 _originPosWorld;

    private TowerSpriteProps _props;

    private bool _isShow;
    private TowerItemState _state;
    public Vector3 ShowPos { get; set; }

    private TowerStageInfo _stageInfo;
    private UIEffect _effect;
    public int Index { get; set; }
    public TowerItemState State { get { return _state; } }

    void Awake()
    {
        UIItem.OnClick += OnUIItemClick;
    }

    void OnUIItemClick()
    {
        if (_isShow)
        {
            Hide();
        }
        else
        {
            Show();
        }
        // Each click toggles _isShow and requests this stage's team info, whether the item was
        // shown or hidden.
        mySingleton<MyNetManager>.Instance.towerController.GetTowerTeamInfo(Index);
    }

    public void Activate()
    {
        // Records the starting positions and sets dim props (Sat and Val 0.3); Index must already
        // be set because it is copied to the bubble here.
        gameObject.SetActive(true);
        _originPos = transform.localPosition;
        _originPosWorld = transform.position;
        _props = new TowerSpriteProps { Sat = 0.3f, Val = 0.3f };
        _props.Material = ImageSprite.renderer.material;
        Bubble.Index = Index;
        Bubble.Activate();
    }

    public void SetInfo(TowerStageInfo info)
    {
        _stageInfo = info;
    }

    public void Show()
    {
        if (_isShow)
            return;
        _isShow = true;
    }


    public void Hide()
    {
        if (!_isShow)
            return;
        _isShow = false;
    }

    void TweenProps(float val, float sat, float hue = 0)
    {
        HOTween.Kill(_props);
        // Tweens Val and Sat over 0.5 s, pushing them to the material on each update.
        HOTween.To(_props, 0.5f, new TweenParms().Prop("Val", val).Prop("Sat", sat).OnUpdate(_props.Update));
    }

    public void SetLocked()
    {
        TweenProps(0.3f, 0.3f, 0f); 
        Bubble.SetLocked();
        _state = TowerItemState.Locked;
        if (_effect != null)
        {
            _effect.Destroy();
            _effect = null;
        }
        ImageSprite.transform.localPosition = Vector3.zero;
        HOTween.Kill(ImageSprite.transform);
    }

    public void SetCurrent()
    {
        TweenProps(1f, 1f, 0f);
        // The stage itself is current, so its chest bubble stays locked until SetCurrentChest.
        Bubble.SetLocked();
        _state = TowerItemState.Current;
        if (_effect == null)
        {
            _effect = UIFactory.Instance.CreateUIEffect(UIEffectType.tower_effect1);
        }
        
        // The effect is reused across calls and played 25 units above the item's origin.
        _effect.Play(transform,new Vector3(0, 25));
        ImageSprite.transform.localPosition = Vector3.zero;
        HOTween.To(ImageSprite.transform, UnityEngine.Random.Range(2f, 3f), new TweenParms().Prop("localPosition", new Vector3(0f, -10f)).Ease(EaseType.EaseInOutSine).Loops(-1, LoopType.Yoyo));
    }

    public void SetCurrentChest()
    {
        // Full value with low saturation, and the bubble becomes the clickable current chest.
        TweenProps(1f, 0.3f, 0f);
        Bubble.SetCurrent();
        _state = TowerItemState.CurrentChest;
        if (_effect != null)
        {
            _effect.Destroy();
            _effect = null;
        }
        ImageSprite.transform.localPosition = Vector3.zero;
        HOTween.Kill(ImageSprite.transform);
    }

    public void SetPassed()
    {
        // Applied at once rather than tweened.
        _props.Sat = 0.8f;
        _props.Val = 0.8f;
        _props.Update();
        Bubble.SetPassed();
        _state = TowerItemState.Passed;
        if (_effect != null)
        {
            _effect.Destroy();
            _effect = null;
        }
        ImageSprite.transform.localPosition = Vector3.zero;
        HOTween.Kill(ImageSprite.transform);
    }

    public void Dispose()
    {
    }
}
#endregion

#region class - TowerSpriteProps
public class TowerSpriteProps
{
    /// <summary>
    /// Must be set before Update, which writes Val, Sat and HueShift to the shader floats _Val,
    /// _Sat and _HueShift.
    /// </summary>
    public Material Material { get; set; }
    public float HueShift;
    public float Val;
    public float Sat;

    public void Update()
    {
        Material.SetFloat("_Val", Val);
        Material.SetFloat("_Sat", Sat);
        Material.SetFloat("_HueShift", HueShift);
    }
}

#endregion

#region class UITowerSorting
public class UITowerSorting : MonoBehaviour
{
    public Vector3 Step;
}
#endregion
