/*
 * Lets the player spend experience consumables on one hero and previews the level that hero would
 * reach. SetHero builds a cumulative experience table for the hero's color and then calls Refresh,
 * which lists the first stack of each qualifying consumable and clears the selection. Each item
 * click updates _goodsUsed. SetLevelupProgress then recomputes the projected level and the bar,
 * and SetSelected copies the chosen counts into the upper grid. Confirm sends one network message
 * that holds every stack with a positive used count.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class UIHeroes_Levelup : UIMovingSubBase, ITutorialActivator, IHeroesSubPanel
{
    public GridLayout Content_Selected;
    public GridLayout Content_List;
    public TextMesh LabelExp;

    public TextMesh TextLevel;
    public TextMesh TextProgress;
    public TextMesh TextConfirm;
    public TextMesh TextClear;
    public tk2dUIItem ButtonClear;
    public tk2dUIItem ButtonConfirm;
    public tk2dUIProgressBar Progress;
        
    private HeroInfo _heroInfo;
    private int _maxLevel;
    private int _currentLevel;
    private bool _maxed;
    private int _level;
    private readonly List<IGridDataHolder> _list = new List<IGridDataHolder>();
    private readonly List<IGridDataHolder> _selected = new List<IGridDataHolder>();
    private readonly List<GoodsTypeCollection> _typeList = new List<GoodsTypeCollection>();
    private readonly List<UIHeroes_Levelup_Item.Data> _goodsUsed = new List<UIHeroes_Levelup_Item.Data>();
    /// <summary>
    /// Maps each level to the total experience needed to finish it, counted from level 1. For
    /// example, growth exp of 100 and 150 for levels 1 and 2 gives {1:100, 2:250}.
    /// </summary>
    private readonly Dictionary<int, int> _expPool = new Dictionary<int, int>();

    protected override void _Awake()
    {
        base._Awake();
        // Only consumables of subtype 11 are gathered, and only once, on wake. The collections
        // themselves are kept, and every refresh reads their current first node again.
        MyGoodsManager.Instance.ForEachCollections(collection =>
        {
            if (collection.Config.type == GoodsType.Consumable && collection.Config.subtype == 11)
                _typeList.Add(collection);

        });
        
        LabelExp.text = "Exp:";

        Content_List.OnItemClick += OnExpClicked;
        ButtonClear.OnClick += OnClearClicked;
        ButtonConfirm.OnClick += OnConfirmClicked;
        TextConfirm.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_levelup_confirm");
        TextClear.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_levelup_clear");
    }

    private void OnClearClicked()
    {
        SetHero(_heroInfo);
    }

    protected override void _OnEnable()
    {
        base._OnEnable();
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    private void OnConfirmClicked()
    {
        // Builds one entry per item with a positive count, using the current _heroInfo id, so
        // SetHero must have run with a non-null hero first.
        var ge = _goodsUsed.GetEnumerator();
        var msg = new proto.m_goods_use_tos();
        while (ge.MoveNext())
        {
            if (ge.Current.UsedCount > 0)
            {
                msg.goods_list.Add(new proto.t_goods_use_one
                {
                    goods_id = ge.Current.Goods.Id,
                    hero_id = _heroInfo.id,
                    num = ge.Current.UsedCount,
                });
            }
        }
        mySingleton<MyNetManager>.Instance.goodsController.UseGoodsConsumables(msg);
    }

    private void OnExpClicked(UIGridItem obj)
    {

        // The cell has already changed its own UsedCount before raising the click. A positive
        // count keeps the item in _goodsUsed, at most once, and zero removes it.
        var item = (obj as UIHeroes_Levelup_Item).GoodsData;
        if (item.UsedCount > 0)
        {
            if (!_goodsUsed.Contains(item))
                _goodsUsed.Add(item);
        }
        else
        {
            _goodsUsed.Remove(item);
        }
        SetLevelupProgress();
        SetSelected();
    }

    private void SetLevelupProgress()
    {
        // Turns the hero's in-level exp into a total from level 1 by adding the table total of all
        // lower levels, then adds other_data times the used count of each chosen item. Example:
        // level 2 with 30 exp and table {1:100, 2:250} gives 130, and two items worth 50 each
        // raise it to 230.
        var exp = _heroInfo.heroData.exp;
        var level = _heroInfo.heroData.level;
        if (level > 1)
            exp += _expPool[level - 1];
        foreach (var item in _goodsUsed)
        {
            exp += item.Goods.Config.other_data * item.UsedCount;
        }
        // Raises level while the total covers that level's full threshold, stopping at the
        // player's hero level cap or at the end of the table. In the example, 230 is below 250, so
        // the level stays at 2.
        for (;level <= _maxLevel && _expPool.ContainsKey(level) && exp >= _expPool[level];level++) ;
		// These two steps back pull level down to the cap or to the last table entry, so the
		// lookup below reads an existing threshold.
		if (level > _maxLevel) 
		{
			level--;
		}
        if (!_expPool.ContainsKey(level)) 
        {
			level --;
		}
        _currentLevel = level;
        var max = _expPool[level];
        var current = exp;
        // Turns the total and the threshold into progress within the level. In the example, 230 of
        // 250 at level 2 becomes 130 of 150.
        if (level > 1)
        {
            current -= _expPool[level - 1];
            max -= _expPool[level - 1];
        }
        _maxed = current >= max;
        if (_goodsUsed.Count > 0)
        {
            TextLevel.text =
                string.Format(
                    mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_levelup_expectlevel"),
                    _currentLevel);
        }
        else
        {
            TextLevel.text = string.Empty;
        }
        // Clamps current to max, so any surplus past the threshold shows as a full bar.
        TextProgress.text = string.Format("{0}/{1}", Mathf.Min(current,max), max);
        Progress.Value = (float)Mathf.Min(current, max) / (float)max;
    }

    private void SetSelected()
    {
        _selected.Clear();
        foreach (var item in _goodsUsed)
        {
            // Each selected entry is a clone of the goods node with Number set to the used count,
            // so the upper grid shows how many will be spent.
            var node = item.Goods.Clone();
            node.Number = item.UsedCount;
            _selected.Add(node);
        }
        Content_Selected.SetData(_selected, null);
    }

    public void SetHero(HeroInfo info)
    {
        _heroInfo = info;
        if (_heroInfo == null)
            return;
        _expPool.Clear();
        // Sums growth exp for levels 1 to 100 of this hero's color and stops at the first missing
        // config. The running total makes each entry cumulative.
        for (int i = 1, total = 0; i <= 100; i++)
        {
            var config = mySingleton<MyHeroManager>.Instance.GetGrowthConfig(_heroInfo.heroConfig.color, i);
            if (config == null)
                break;
            total += config.exp;
            _expPool[i] = total;
        }
        Refresh();
    }

    protected override void _RefreshSubUI()
    {
       
        // Resets the selection: the cap is read from the player info, and the list keeps only the
        // first node of each non-empty consumable collection.
        _maxLevel = mySingleton<PlayerInfo>.Instance.hero_level;
        _currentLevel = _heroInfo.heroData.level;
        _maxed = _heroInfo.heroData.exp >= _heroInfo.heroData.exp_max;
        _list.Clear();
        _selected.Clear();
        _goodsUsed.Clear();
        foreach (var item in _typeList)
        {
            if (item.List.Count > 0)
                _list.Add(new UIHeroes_Levelup_Item.Data
                {
                    Goods = item.List.First.Value,
                });
        }
        Content_List.SetData(_list, this);
        SetLevelupProgress();
        SetSelected();
    }

    /// <summary>
    /// True when the projected level is at the player's hero level cap and that level is full. Item
    /// cells check it before adding more.
    /// </summary>
    public bool PotionMaxed { get { return _currentLevel >= _maxLevel && _maxed; } }

    public HeroInfo Info {get { return _heroInfo; }}

    public TutorialActivatorID ActivatorID
	{
		get
		{
			return TutorialActivatorID.Heroes_LevelUp;
		}
	}

	public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
	{
        // The list is refreshed so that Items[0] exists before the first trigger points at it. The
        // config needs two items: the first consumable cell, then the Confirm button.
        Content_List.Refresh();
        TutorialTrigger_UI trigger;
        int index = 0;

        trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[index]);
        trigger.UIItem = (Content_List.Items[0] as UIHeroes_Levelup_Item).UIItem;
        mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);

        index++;
        trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[index]);
        trigger.UIItem = ButtonConfirm;
        mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);

        return true;
	}

	public void DeactiveTutorialUI()
	{

	}
}
