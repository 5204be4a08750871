/*
 * Presents acquired goods one at a time. ShowCardAcquired queues each node, and activation or a
 * close request dequeues the next. ShowCard resets the panel and at once sends the card-use
 * request for that node. A step value then decides what taps do: ShowHero and ShowHeroStones show
 * a hero avatar and name sprite, and the step picks whether a screen tap or the button closes the
 * panel. Closing unloads loaded bundles and, while nodes remain queued, shows the next one instead
 * of closing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class UICardAcquired : UIPanelBase,ITutorialActivator
{
	public tk2dSlicedSprite Background;
	public HeroCard Card;
    public tk2dUIItem UIItem;
    public tk2dUIItem Button;
    public SpriteRenderer NameSprite;

	public GameObject AvatarContainer;
    public GameObject HeroContainer;
    public GameObject StoneContainer;
    public TextMesh StoneDesc;
    public tk2dUIItem SimulateItem;
    public GameObject Title;

	private GoodsNode _current;
    public GoodsNode Current
    {
        get
        {
            return _current;
        }
    }
	/// <summary>
	/// Current stage of the panel; OnScreenClick and OnButtonClick branch on it to decide whether a
	/// tap uses the card, does nothing, or closes.
	/// </summary>
	private ProgressStep _step;
	/// <summary>
	/// Set once the card-use request for _current has been sent, so repeated taps in the Card step
	/// send it only once; reset for each new card and on close.
	/// </summary>
	private bool _cardUsed;
	private Hero _heroAvatar;
    private HeroConfig _heroConfig;
    /// <summary>
    /// Loads the hero name bundle; UnloadAll(true) in _SetClose and Dispose releases what it
    /// loaded.
    /// </summary>
    private Misc.Networking.Rpc.Multiplicators.BundleLoaderBase _loader = new Misc.Networking.Rpc.Multiplicators.BundleLoaderBase() { Connector = mySingleton<MyHttpConnector>.Instance.NativeConnector };
    private string _namePath;

	/// <summary>
	/// Nodes waiting to be shown; filled by ShowCardAcquired and drained one per activation or
	/// close request.
	/// </summary>
	private Queue<GoodsNode> _queue = new Queue<GoodsNode>();
    /// <summary>
    /// Ids of every node this instance has queued, used to drop repeats; nothing in this class ever
    /// clears it.
    /// </summary>
    private List<int> _usedGoodsIdList = new List<int>();

	protected override void _Awake ()
	{
        Background.dimensions = GameUtility.GetUIAdaptResolution(gameObject);

        Card.OnCardCompleted += OnCardCompleted;
        UIItem.OnClick += OnScreenClick;
		Button.OnClick += OnButtonClick;
        // The screen item and the simulate item share one handler, so both follow the step logic
        // in OnScreenClick.
        SimulateItem.OnClick += OnScreenClick;
	}

	protected override void _OnActived ()
	{
		base._OnActived ();

	    // The flag is cleared before showing, then the first queued node is pulled; with an empty
	    // queue the panel activates with no card set up.
	    _cardUsed = false;
		if (_queue.Count > 0)
			ShowCard(_queue.Dequeue());

        // Registered on every activation and unregistered on deactivation and on dispose.
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
	}

    protected override void _SetClose()
    {
        // While nodes remain queued, a close request shows the next one instead, so several
        // acquisitions play back to back; the base close runs only once the queue is empty.
        _cardUsed = false;
        _loader.UnloadAll(true);

        if (_queue.Count > 0)
            ShowCard(_queue.Dequeue());
        else
            base._SetClose();
    }

    public override void Dispose()
    {
        base.Dispose();

        HideHero();
        HideStones();

        _cardUsed = false;
        _current = null;

        _loader.UnloadAll(true);

        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);

        mySingleton<MyChestManager>.Instance.CheckChestFree();
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    /// <summary>
    /// Empty so a tap on the mask has no effect; the panel closes only through the step logic.
    /// </summary>
    protected override void _OnMaskClick()
    {
    }

	/// <summary>
	/// Runs when the card reports completion: the card is shown and, after a 0.5 s delay, eased to
	/// scale 1 and identity rotation over 0.5 s; while that runs IsTweening blocks both click
	/// handlers.
	/// </summary>
	private void OnCardCompleted(HeroCard card)
	{
        Card.gameObject.SetActive(true);
        HOTween.To(Card.transform, 0.5f, new TweenParms().Prop("localScale", new Vector3(1, 1, 1))
                            .Prop("localRotation", Quaternion.identity)
                            .Ease(EaseType.EaseOutQuint)
                            .OnComplete(OnCardMotionCompleted)
                            .Delay(0.5f));
	}

    private void OnCardMotionCompleted()
    {
        // The tap target comes back only once the card has settled.
        SimulateItem.gameObject.SetActive(true);
    }

    public void ShowCardAcquired(GoodsNode node)
	{
		// Id 0 is never treated as a repeat. A repeated id is dropped, and if another node or no
		// node is current the panel closes instead; e.g. with 5 current a second 5 does nothing,
		// with 7 current it calls Close.
		if (node.Id != 0 && _usedGoodsIdList.Contains(node.Id))
		{
			if (_current == null || _current.Id != node.Id)
				Close();
			
			return;
		}

		_queue.Enqueue(node);
		// The id is recorded when queued, so a node still waiting in the queue already blocks its
		// repeat.
		_usedGoodsIdList.Add(node.Id);
	}

	private void ShowCard(GoodsNode node)
	{
        // Show comes first so the panel is active; the hides and resets then clear what the
        // previous node left behind.
        Show();

		_step = ProgressStep.Card;

		HideStones();
		HideHero();
		
		_current = node;
        _cardUsed = false;

        // SimulateItem must be active before OnScreenClick, which returns early otherwise; in the
        // Card step that call sends the use request immediately.
        SimulateItem.gameObject.SetActive(true);
        OnScreenClick();
	}

	private void OnScreenClick()
	{
        // Taps are ignored while the card animates or before the tap target is enabled.
        if (Holoville.HOTween.HOTween.IsTweening(Card.transform))
            return;
        
        if (!SimulateItem.gameObject.activeInHierarchy)
		    return;

		switch (_step)
		{
		    case ProgressStep.Card:
			    if (!_cardUsed)
				    mySingleton<MyNetManager>.Instance.heroController.HeroCardUse(_current.Id, _current.TypeId);
			    _cardUsed = true;
			    break;
		    // In the Hero step only the button closes the panel; in the Stones step a screen tap
		    // does.
		    case ProgressStep.Hero:
			    break;
		    case ProgressStep.Stones:
			    Close();
			    break;
		}
	}

	private void OnButtonClick()
	{
        if (Holoville.HOTween.HOTween.IsTweening(Card.transform))
            return;

		switch (_step)
		{
			case ProgressStep.Card:
				break;
			case ProgressStep.Hero:
				Close();
				break;
			case ProgressStep.Stones:
				break;
		}
	}

	private void HideCard()
	{
		_cardUsed = false;
	}

	/// <summary>
	/// Lets outside code set the flag, which decides whether the next Card-step tap sends the use
	/// request again.
	/// </summary>
	public void SetCardUsed(bool value)
	{
		_cardUsed = value;
	}

    public void LoadAvatar()
    {
        // Builds at once when the unit asset is cached, otherwise downloads it with SetAvatar as
        // callback; does nothing without a hero config.
        if (_heroConfig != null)
        {
            if (UnitFactory.Instance.IsCache(_heroConfig.icon))
            {
                SetAvatar();
            }                
            else
            {
                UnitFactory.Instance.AssetBundleDownload(_heroConfig.icon, GameUtility.AssetBundleType.Unit, SetAvatar);
            }               
        }
    }

    public void ClearAvatar()
    {
        if (_heroAvatar != null)
        {
            UnitFactory.Instance.DestroyUnitAnim(_heroAvatar.gameObject, _heroConfig.icon);
            _heroAvatar = null;
        }
    }

    /// <summary>
    /// Always removes the old avatar first and builds nothing if the panel went inactive before a
    /// download finished. The new avatar is parented to AvatarContainer at double scale, put on
    /// layer 8 with sorting layer 1, order 10, and set to run; any exception is only logged.
    /// </summary>
    void SetAvatar(UnitResource resource = null)
    {
        ClearAvatar();
        if (!gameObject.activeInHierarchy)
        {
            return ;
        }

        try
        {
            GameObject hero = UnitFactory.Instance.CreateUnitAnim(_heroConfig.id);
            _heroAvatar = hero.GetComponent<Hero>() as Hero;

            _heroAvatar.transform.parent = AvatarContainer.transform;
            _heroAvatar.transform.localPosition = Vector3.zero;
            _heroAvatar.transform.localScale = new Vector3(2f, 2f, 1f);
            GameObject go = (_heroAvatar.GetComponentInChildren<SmoothMoves.BoneAnimation>() as SmoothMoves.BoneAnimation).gameObject;
            _heroAvatar.gameObject.layer = 8;
            go.gameObject.layer = 8;
            go.renderer.sortingLayerID = 1;
            go.renderer.sortingOrder = 10;
            _heroAvatar.PlayByName("run");
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
    }

    /// <summary>
    /// Switches to the Hero step, shows title and hero container, then starts two loads: the name
    /// sprite from textures/hero_getname/&lt;icon&gt;.unity3d under the real resource path, and the
    /// avatar. _heroConfig is set before both because their callbacks read it.
    /// </summary>
    public void ShowHero(HeroConfig heroConfig)
	{
		_step = ProgressStep.Hero;

		HideCard();

        Title.SetActive(true);

        HeroContainer.SetActive(true);
        _heroConfig = heroConfig;
        string assetName = "textures/hero_getname/" + _heroConfig.icon + ".unity3d";
        _namePath = NativePath.GetRealResPath(assetName) + assetName;
        _loader.Load(_namePath, OnNameLoaded);
	   
        LoadAvatar();
	}

    void OnNameLoaded(object obj)
    {
        // The sprite inside the bundle is named after the icon number.
        Sprite nameSprite = (obj as Misc.Networking.Rpc.AsyncToken).Response.assetBundle.Load(_heroConfig.icon.ToString(), typeof(Sprite)) as Sprite;
        NameSprite.sprite = nameSprite;
    }

    private void HideHero()
	{
        HeroContainer.SetActive(false);
        ClearAvatar();
    }

	/// <summary>
	/// The hero comes from the current node's other_data and number fills the localized
	/// description. ShowHero sets the step to Hero after it was set to Stones, so after this call
	/// the button closes the panel; Title is hidden after ShowHero turned it on.
	/// </summary>
	public void ShowHeroStones(int typeid, int number)
	{
        _step = ProgressStep.Stones;
        HeroConfig heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(_current.Config.other_data);

        StoneDesc.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("card_acquired_desc"), number);
        StoneContainer.SetActive(true);
        _cardUsed = false;
        ShowHero(heroConfig);
        Title.SetActive(false);
	}

	private void HideStones()
	{
        StoneContainer.SetActive(false);
	}

	private enum ProgressStep
	{
		Card,
		Stones,
		Hero
	}

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.CardAcquired; }
    }

    /// <summary>
    /// Checks only the first trigger item; if it is unfinished, a UI trigger bound to the panel
    /// button is created and registered. Returns true either way.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        int Index = 0;
        if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger(config.items[Index]))
        {
            TutorialTrigger_UI Trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            Trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[Index]);
            Trigger.UIItem = Button;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(Trigger);
        }

        return true;
    }

    public void DeactiveTutorialUI()
    {

    }

}
