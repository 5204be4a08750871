/*
 * Lets the player move heroes from a filtered, sorted grid into a fixed set of bucket slots and
 * returns the chosen ids through a callback. SetEmbattle sets the battle type, the slot cap, the
 * excluded heroes and the saved formation. Clicks on grid items add heroes, clicks on bucket items
 * remove them, and either button builds the id array. Each change sets _Change; Update then
 * refreshes the grid and lays out the bucket once, summing battle force into the score. The static
 * Current refers to the most recently enabled instance.
 */
using System;
using UnityEngine;
using proto;
using System.Collections.Generic;

public class UIEmbattle : UIPanelBase, ITutorialActivator
{

    /// <summary>
    /// Receives one id per bucket position, with 0 in unused slots.
    /// </summary>
    public delegate void EmbattleCallback(int[] heroes);

    public static UIEmbattle Current;

    public tk2dUIToggleButtonGroup TabGroup;
	public tk2dUIItem StartButton;
	public tk2dUIItem OKButton;
	public GridLayout Content;
	
	/// <summary>
	/// 存储英雄数据
	/// </summary>
	readonly List<IGridDataHolder> _HeroList = new List<IGridDataHolder> ();
	
	public GameObject HeroContainer;
	public Transform[] BucketPosition;
	
	/// <summary>
	/// The _bucket heroes.
	/// </summary>
	readonly List<UIEmbattleHero> _BucketHeroes = new List<UIEmbattleHero> ();
	
	/// <summary>
	/// Built in OnStartButtonClick with length BucketPosition.Length.
	/// </summary>
	int[] _HeroIdList;
	
	private BattleType _BattleType;
	
	
	public tk2dSprite[] BucketHalos;
	
	public TextMesh Score;
	public TextMesh Label_Score;
	public TextMesh Label_OK;
	
	private EmbattleCallback _Callback;
	
	/// <summary>
	/// An extra cap on bucket size. A value of zero or below (SetEmbattle defaults to -1) leaves
	/// the slot count as the only limit.
	/// </summary>
	private int _max_hero_count;
	
	private bool _countIncludeBattled;
	
	/// <summary>
	/// The number of heroes that already have an attribute record for this battle type. SetEmbattle
	/// counts it when countIncludeBattled is set, and AddBucketHero starts its tally from it.
	/// </summary>
	private int HERO_COUNT = 0;
	
	protected override void _Awake ()
	{
		base._Awake ();		
		
		TabGroup.OnChange += OnTabChange;
		
		StartButton.OnClick += OnStartButtonClick;
		OKButton.OnClick += OnStartButtonClick;
		
		Content.AutoUpdate = false;
		
		Score.text = string.Empty;
		Label_Score.text = mySingleton<MyLanguageManager>.Instance.GetSysText("system_label_score");
		Label_OK.text = mySingleton<MyLanguageManager>.Instance.GetSysText("system_ok");
	}
	
	protected override void _OnMaskClick ()
	{
		base._OnMaskClick ();
		Close ();
	}
	
	protected override void _OnEnable ()
	{
		base._OnEnable ();
		Current = this;
		
		_HeroList.Clear ();
		
		// Sorts by level descending, then by config id ascending. For example, level 30 id 7,
		// level 30 id 3 and level 25 come out as id 3, id 7, then the level 25 hero.
		foreach (var hero in mySingleton<MyHeroManager>.Instance.HeroMap.Values) {
			_HeroList.Add (hero);
		}
		_HeroList.Sort (delegate(IGridDataHolder x, IGridDataHolder y) {
			var hx = x as HeroInfo;
			var hy = y as HeroInfo;
			var res = hy.heroData.level - hx.heroData.level;
			if (res == 0) {
				res = hx.heroConfig.id - hy.heroConfig.id;
			}
			return res;
		});

		// Passing null reuses the tab handler to fill the grid with the current filter.
		OnTabChange (null);
	}

	/// <summary>
	/// Destroys the bucket instances and resets the tab to index 0, which lists every hero. _Change
	/// is set so the next Update lays the panel out again.
	/// </summary>
	protected override void _OnDisable ()
	{
		base._OnDisable ();
		RemoveAllBucketHeroes ();
		_HeroList.Clear ();
		TabGroup.SelectedIndex = 0;
		_Change = true;
	}
	
	
	protected override void _OnActived ()
	{
		base._OnActived ();
		MyTutorialManager.Instance.RegisterTutorialUI (this);
	}

	protected override void _OnDeactived ()
	{
		base._OnDeactived ();
		MyTutorialManager.Instance.UnregisterTutorialUI (this);
	}

	public override void Dispose ()
	{
		base.Dispose ();
		MyTutorialManager.Instance.UnregisterTutorialUI (this);
	}
	
	/// <summary>
	/// Update consumes this once per frame, so several changes in one frame cost a single refresh.
	/// </summary>
	bool _Change = true;
	
	void Update ()
	{
		if (_Change) {
			_Change = false;
			Content.Refresh ();
			LayoutBucketHeroes ();
		}
	}
	
	void OnTabChange (tk2dUIToggleButtonGroup tab = null)
	{		
		var datas = _HeroList.FindAll(DataFilter);
		Content.SetData (datas);
		_Change = true;
	}
	
	void _OnListHeroClick (UIEmbattleHero heroItem)
	{
		proto.p_hero_attr at = mySingleton<MyHeroManager>.Instance.GetHeroAttr (this.BattleType, heroItem.HeroInfo.id);
		// A hero can be picked if it has no attribute record for this battle type, or if its
		// record has hp above zero.
		if (at == null || at.hp > 0)
			AddBucketHero (heroItem);

	}
	
	void _OnBucketHeroClick (UIEmbattleHero heroItem)
	{
		RemoveBucketHero (heroItem);
	}
	/// <summary>
	/// Needs at least one bucket hero. Ids follow bucket order (by seq) and are padded with zeros
	/// to the slot count; three heroes in five slots give [a, b, c, 0, 0]. The formation is saved
	/// only when a callback exists.
	/// </summary>
	void OnStartButtonClick ()
	{
		if (_BucketHeroes.Count <= 0) {
			mySingleton<MyUIManager>.Instance.UI_TextTint.Show (mySingleton<MyLanguageManager>.Instance.GetSysText ("embattle_select_tint"));
			return;
		}
		
		var len = BucketPosition.Length;
		_HeroIdList = new int[len];
		var i = 0;
		foreach (var hero in _BucketHeroes) {
			_HeroIdList [i] = hero.HeroInfo.id;
			i++;
		}
		for (; i<len; i++) {
			_HeroIdList [i] = 0;
		}
		
		if (_Callback != null) {
			MyHeroManager.Instance.SetHeroFormation (this.BattleType, _HeroIdList);
			_Callback (_HeroIdList);
		}
	}
	
	/// <summary>
	/// Tab 0 shows all heroes; tab n shows heroes whose config row equals n.
	/// </summary>
	bool DataFilter (IGridDataHolder data)
	{
		HeroInfo info = data as HeroInfo;
		return TabGroup.SelectedIndex == 0 ||
				info.heroConfig.row == TabGroup.SelectedIndex;
	}
	
	void ShowHalo ()
	{
		
	}
	
	public bool BucketHeroExists (HeroInfo info)
	{
		// An excluded id counts as already present, which is how exclusions block adding.
		if (_excludedHero.Contains (info.id)) {
			return true;
		}
		
		var res = false;
		foreach (var bh in _BucketHeroes) {
			if (bh.HeroInfo.id == info.id) {
				return true;
			}                        
    	}
		return res;
	}

	/// <summary>
	/// Holds the ids passed as selected, plus, under the count rule, heroes with no attribute
	/// record once the tally passes 9.
	/// </summary>
	private readonly HashSet<int> _excludedHero = new HashSet<int>();

	private int[] _selectedHero;
	
	/// <summary>
	/// Rejects the hero if it is present or excluded, if every slot is full, or if the positive cap
	/// is reached. Otherwise it adds a copy built from the grid template and keeps the bucket
	/// sorted by seq. With countIncludeBattled, the tally is HERO_COUNT plus bucket heroes without
	/// a record. Above 9, every hero without a record is excluded.
	/// </summary>
	void AddBucketHero (UIEmbattleHero hero)
	{
		if (BucketHeroExists (hero.HeroInfo)) {
			return;
		}
		
		if (_BucketHeroes.Count >= BucketPosition.Length || (_max_hero_count > 0 && _BucketHeroes.Count >= _max_hero_count)) {
			return;
		}

		var heroObj = UnityEngine.Object.Instantiate (Content.Template) as UIEmbattleHero;
		heroObj.SetData (hero.HeroInfo);
		heroObj.IsBucketHero = true;		
		_BucketHeroes.Add (heroObj);		
		_BucketHeroes.Sort (BucketHeroComparar);		
		_Change = true;
		
		if (_countIncludeBattled) {
			var quantity = HERO_COUNT;
			foreach (var h in _BucketHeroes) {
				var attr = mySingleton<MyHeroManager>.Instance.GetHeroAttr (_BattleType, h.HeroInfo.id);
				if (attr == null)
					quantity++;
			}
			
			if (quantity > 9) {				
				foreach (var key in mySingleton<MyHeroManager>.Instance.GetHeroList().Keys) {
					var attr = mySingleton<MyHeroManager>.Instance.GetHeroAttr (_BattleType, key);
					if (attr == null)
						_excludedHero.Add (key);
				}
			}
		}
	}
	
	/// <summary>
	/// Follows the same add rules without the tally; ApplyFormation uses this overload.
	/// </summary>
	void AddBucketHero (HeroInfo hero)
	{
		if (BucketHeroExists (hero)) {
			return;
		}
		
		if (_BucketHeroes.Count >= BucketPosition.Length || (_max_hero_count > 0 && _BucketHeroes.Count >= _max_hero_count)) {
			return;
		}
		
		var heroObj = UnityEngine.Object.Instantiate (Content.Template) as UIEmbattleHero;
		heroObj.SetData (hero);
		heroObj.IsBucketHero = true;
		_BucketHeroes.Add (heroObj);		
		_BucketHeroes.Sort (BucketHeroComparar);		
		_Change = true;
	}
	
	void RemoveBucketHero (UIEmbattleHero hero)
	{
		if (_BucketHeroes.Contains (hero)) {
			_BucketHeroes.Remove (hero);
			UnityEngine.Object.Destroy (hero.gameObject);			
			LayoutBucketHeroes ();
			
			// While HERO_COUNT is under 10, exclusions are rebuilt from the selected list alone.
			// This lifts any exclusions the tally added.
			if (HERO_COUNT < 10) {
				_excludedHero.Clear();
				if (_selectedHero != null) {
					_excludedHero.UnionWith(_selectedHero);
				}
			}
		}
		_Change = true;
	}
	
	void RemoveAllBucketHeroes ()
	{
		foreach (var hero in _BucketHeroes) {
			UnityEngine.Object.Destroy (hero.gameObject);
		}
		_BucketHeroes.Clear ();
	}
	
	/// <summary>
	/// Sorts ascending by config seq, which sets slot order.
	/// </summary>
	int BucketHeroComparar (UIEmbattleHero herox, UIEmbattleHero heroy)
	{		
		return herox.HeroInfo.heroConfig.seq - heroy.HeroInfo.heroConfig.seq;
	}
	
	/// <summary>
	/// Places the i-th bucket hero at the world position of the i-th slot and shows the summed
	/// battle_force; an empty bucket shows 0.
	/// </summary>
	void LayoutBucketHeroes ()
	{
		var count = _BucketHeroes.Count;
		var force = 0;
		for (var i = 0; i<count; i++) {
			var hero = _BucketHeroes [i];			
			var pos = BucketPosition [i].position;
			
			// set parent
			hero.transform.parent = HeroContainer.transform;
			// set position
			hero.transform.position = pos;
			
			force += hero.HeroInfo.heroData.battle_force;
		}
		
		Score.text = force.ToString ();
	}
	
	/// <summary>
	/// Adds, in grid order, each non-excluded hero whose id appears in heroes and who is not at
	/// zero hp for this battle type. Slot and cap limits still apply.
	/// </summary>
	void ApplyFormation (int[] heroes)
	{
		foreach (HeroInfo hero in _HeroList) {
			if (_excludedHero.Contains(hero.id)) {
				continue;
			}
			if (Array.IndexOf (heroes, hero.id) >= 0) {
				proto.p_hero_attr at = mySingleton<MyHeroManager>.Instance.GetHeroAttr (this.BattleType, hero.id);
				if (at == null || at.hp > 0)
					AddBucketHero (hero);
			}
		}
	}
	
	public BattleType BattleType {
		get {
			return _BattleType;
		}
	}
	
	/// <summary>
	/// Rebuilds exclusions from selected. With countIncludeBattled, it stores the count of heroes
	/// holding a record as HERO_COUNT and, at 10 or more, excludes every hero without one.
	/// ApplyFormation reads _HeroList, which _OnEnable fills, so the saved formation is restored
	/// only if the panel was enabled first.
	/// </summary>
	public void SetEmbattle (BattleType type, EmbattleCallback callback, int max_count = -1, int[] selected = null, bool countIncludeBattled = false) {
		
		_Callback = callback;
		_Change = true;
		_BattleType = type;
		_max_hero_count = max_count;
		_countIncludeBattled = countIncludeBattled;
		_selectedHero = selected;
		
		_excludedHero.Clear();
		// 设置排除项
		if (selected != null) {
			foreach (var key in selected) {
				_excludedHero.Add(key);
			}
		}
		
		if (countIncludeBattled) {
			var quantity = 0;
			foreach (var key in mySingleton<MyHeroManager>.Instance.GetHeroList().Keys) {
				var attr = mySingleton<MyHeroManager>.Instance.GetHeroAttr (type, key);
				if (attr != null)
					quantity++;
			}
			
			HERO_COUNT = quantity;
			
			if (quantity > 9) {				
				foreach (var key in mySingleton<MyHeroManager>.Instance.GetHeroList().Keys) {
					var attr = mySingleton<MyHeroManager>.Instance.GetHeroAttr (type, key);
					if (attr == null)
						_excludedHero.Add (key);
				}
			}
		}
		
		ApplyFormation (mySingleton<MyHeroManager>.Instance.GetFormation (type));
		switch (type) {
		case BattleType.ArenaDefend:
		case BattleType.RobpitDefend:
            case BattleType.GuildWarDefendHeroList1:
            case BattleType.GuildWarDefendHeroList2:
                    // Defend types show OK and the rest show Start; both buttons run
                    // OnStartButtonClick.
                    OKButton.gameObject.SetActive (true);
				StartButton.gameObject.SetActive (false);
				break;
		default:
				OKButton.gameObject.SetActive (false);
				StartButton.gameObject.SetActive (true);
				break;
		}
	}

	#region ITutorialActivator implementation
	public TutorialActivatorID ActivatorID {
		get { return TutorialActivatorID.Embattle; }
	}
	
	/// <summary>
	/// Registers a trigger for each of the first three grid items whose trigger is unfinished and
	/// whose hero is not already in the bucket. The second and third are skipped when the grid is
	/// shorter. A final trigger targets the Start button. It always returns true.
	/// </summary>
	public bool ActiveTutorialUI (TutorialConfig config, TutorialEvent e)
	{
		TutorialTrigger_UI trigger;
		int k = 0;
		if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger (config.items[k])) {
			var heroBtn = Content.Items [k] as UIEmbattleHero;
			if (!BucketHeroExists (heroBtn.HeroInfo)) {
				trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
				trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig (config.items[k]);
				trigger.UIItem = heroBtn.UIItem;
				MyTutorialManager.Instance.RegisterTrigger (trigger);
			}
		}
		
		k++;
		if (Content.Items.Count > k && !mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger (config.items[k])) {
			var heroBtn = Content.Items [k] as UIEmbattleHero;
			if (!BucketHeroExists (heroBtn.HeroInfo)) {
				trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
				trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig (config.items[k]);
				trigger.UIItem = heroBtn.UIItem;
				MyTutorialManager.Instance.RegisterTrigger (trigger);
			}
		}
		
		k++;
		if (Content.Items.Count > k && !mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger (config.items[k])) {
			var heroBtn = Content.Items [k] as UIEmbattleHero;
			if (!BucketHeroExists (heroBtn.HeroInfo)) {
				trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
				trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig (config.items[k]);
				trigger.UIItem = heroBtn.UIItem;
				MyTutorialManager.Instance.RegisterTrigger (trigger);
			}
		}
		
		k++;
		if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger (config.items[k])) {
			trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
			trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig (config.items[k]);
			trigger.UIItem = StartButton;
			MyTutorialManager.Instance.RegisterTrigger (trigger);
		}		

		return true;
	}
	
	public void DeactiveTutorialUI ()
	{

	}
	#endregion
}
