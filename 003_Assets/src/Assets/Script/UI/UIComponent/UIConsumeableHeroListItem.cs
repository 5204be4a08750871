/*
 * Shows one hero row in the goods-use list and handles how many items are given to that hero. For
 * equipment, a click sends an equip request right away. For consumables, a tap adds one item and
 * holding adds more at a steady rate, limited both by stock and by the exp the hero can still take
 * up to the player's hero level cap. Every change is reported to UIConsumableHerolist.Instance,
 * and a progress bar animates the predicted exp and level-ups. The popup's GoodsInfo has to be set
 * before DoSetData or Update run.
 */
using System;
using Holoville.HOTween;
using proto;
using UnityEngine;

public class UIConsumeableHeroListItem : UIGridItem {
	public tk2dUIItem UIItem;
	public TextMesh HeroName;
	public TextMesh HeroLevel;
	public tk2dSprite HeroIcon;
	public tk2dBaseSprite HeroColor;
	public tk2dSprite HeroType;
	public tk2dUIProgressBar Progress;
	public GridLayout Equips;
	public TextMesh TextCount;
	public UIStars Stars;

	private HeroInfo _Info;
	private bool _isDown;
	private float _downtimer;
	private int _times;
	private bool _isHiding;
	private Color _showColor;
	private Color _hideColor;

	private int _count; // 已添加的数量
	private int _currentCount; // 添加之前的数量
	private int _currentExp; // 当前经验
	private int _currentLevel; // 当前等级
	private int _maxLevel; // 最高等级
	private int _maxCount; // 当前数量上限
	private int _levelExp; // 当前已有经验值
	private int _levelExpMax; // 当前等级待达成经验
	private float _toProgress;
	private float _nowProgress;
	private bool _countChanged;
	private int _level;
	private Vector2 _downPosition;
    private readonly System.Collections.Generic.List<IGridDataHolder> _equipsData = new System.Collections.Generic.List<IGridDataHolder>();

    private void Awake() {
		UIItem.OnDown += OnItemDown;
		UIItem.OnUp += OnItemUp;
		UIItem.OnClick += OnItemClick;
		// Keeps the label's RGB values but starts it fully transparent; _hideColor has alpha 0 and
		// _showColor has alpha 1.
		_showColor = TextCount.color;
		_showColor.a = 0;
		_hideColor = _showColor;
		TextCount.color = _showColor;
		_showColor.a = 1;
	}

	private void SetLevelMax() {
		_maxLevel = mySingleton<PlayerInfo>.Instance.hero_level;
	}

	/// <summary>
	/// Adds up the growth exp for each level from the current level to _maxLevel, subtracts the exp
	/// the hero already has, and divides by the exp per item, rounding up. Example: level 10 with
	/// 40 exp, growth 100 and 120 for levels 10 and 11, cap 11, and 50 exp per item gives (220 -
	/// 40) / 50 = 3.6, so 4 items.
	/// </summary>
	private void SetCountMax() {
		_maxCount = 0;
		var exp = _Info.heroData.exp;
		var level = _Info.heroData.level;
		var exps = 0;
		for (; level <= _maxLevel; level++) {
			var gc = mySingleton<MyHeroManager>.Instance.GetGrowthConfig(_Info.heroConfig.color, level);
			if (gc == null) {
				break;
			}
			exps += gc.exp;
		}
		exps -= exp;
		if (exps > 0) {
			_maxCount = Mathf.CeilToInt((float) exps/UIConsumableHerolist.Instance.GoodsInfo.Config.other_data);
			if (float.IsNaN(_maxCount)) {
				_maxCount = 0;
			}
		}
	}

	private void OnItemClick() {
		if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Equip) {
			mySingleton<MyNetManager>.Instance.heroController.EquipOn(
				UIConsumableHerolist.Instance.GoodsInfo.Id, _Info.id);
		}
		else if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Consumable) {
			// A press shorter than the 0.5 s hold delay still counts as one added item.
			if (_downtimer > 0) {
				CountUp();
			}
			UIConsumableHerolist.Instance.SetUsedCount(_Info.id, _count);
			_isDown = false;
			_isHiding = true;
		}
	}

	private void OnItemDown() {
		if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Consumable) {
			_downtimer = 0.5f;
			_isDown = true;
			// The count already assigned becomes this press's baseline, so CountUp can work out
			// how much has been added since the press began.
			_count = UIConsumableHerolist.Instance.GetUsedCount(_Info.id);
			_currentCount = _count;
			TextCount.color = _showColor;
			_isHiding = false;
			TextCount.text = string.Empty;
			_times = 0;
			_downPosition = Input.mousePosition;
		}
	}

	private void OnItemUp() {
		if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Consumable) {
			// OnItemUp and OnItemClick can both commit the same count; a second SetUsedCount with
			// an unchanged count changes nothing.
			UIConsumableHerolist.Instance.SetUsedCount(_Info.id, _count);
			_isDown = false;
			_isHiding = true;
		}
	}

	/// <summary>
	///     增加数量
	/// </summary>
	/// <returns><c>true</c>, if up was counted, <c>false</c> otherwise.</returns>
	private bool CountUp() {

		// 材料足够
		if (UIConsumableHerolist.Instance.GoodsInfo.Number - (_count - _currentCount) > 0) {
			_count++;
			// 达到上限
			if (_count > _maxCount) {
				_count = _maxCount;
				if (mySingleton<MyUIManager>.Instance.UI_TextTint != null) {
					mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
						mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_usetint1"));
				}
				return false;
			}
			TextCount.text = "x" + _count.ToString();
			// Tells ProgressViewUpdate to recompute the target exp and bar.
			_countChanged = true;
			ShowUsingEffect();
			return true;
		}
		// 材料不足
		if (_count > 0) {
			TextCount.text = "x" + _count.ToString();
		}
		if (mySingleton<MyUIManager>.Instance.UI_TextTint != null) {
			mySingleton<MyUIManager>.Instance.UI_TextTint.Show(string.Format(
				mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_usetint2"),
				UIConsumableHerolist.Instance.GoodsInfo.Config.name));
		}
		return false;
	}

	/// <summary>
	/// Adds the items' exp to the hero's exp and subtracts each level's growth exp in turn.
	/// Example: 40 + 4 × 50 = 240, minus 100 for level 10 and 120 for level 11 leaves 20 at level
	/// 12 out of 140. With a cap of 11, the level is clamped and _levelExp is set equal to
	/// _levelExpMax, so the bar shows full.
	/// </summary>
	private void SetExp() {
		_currentExp = _count*UIConsumableHerolist.Instance.GoodsInfo.Config.other_data + _Info.heroData.exp;
		var exp = _currentExp;
		var level = _Info.heroData.level;
		_levelExp = exp;
		_levelExpMax = _Info.heroData.exp_max;
		while (exp > 0) {
			var gc = mySingleton<MyHeroManager>.Instance.GetGrowthConfig(_Info.heroConfig.color, level);
			if (gc == null) {
				if (mySingleton<MyUIManager>.Instance.UI_TextTint != null) {
					mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
						mySingleton<MyLanguageManager>.Instance.GetSysText("backpack_usetint1"));
				}
				Debug.Log("英雄等级已达最高（玩家等级已达最高）--无当前等级的成长配置");
				_levelExpMax = 0;
				break;
			}
			_levelExpMax = gc.exp;
			_levelExp = exp;
			exp -= gc.exp;
			// When the exp exactly equals the requirement, the level does not advance, and the bar
			// ends full at the current level.
			if (exp > 0) {
				level++;
			}
		}
		if (level <= _maxLevel) {
			_currentLevel = level;
		}
		else if (level > _maxLevel) {
			_currentLevel = _maxLevel;
			_levelExp = _levelExpMax;
		}
	}

	private void ProgressViewUpdate() {
		if (_nowProgress != _toProgress) {
			// The bar rises 0.02 per frame. A lower target is reached in one frame through the
			// clamp below.
			_nowProgress += 0.02f;
			Progress.Value = _nowProgress;
			if (_nowProgress >= _toProgress) {
				_nowProgress = _toProgress;
				// A full bar while the displayed level is below the predicted level rolls the bar
				// over: it resets to 0, the shown level goes up by one, and a new target is
				// computed.
				if (Mathf.Approximately(_toProgress, 1) && _level < _currentLevel) {
					_nowProgress = 0;
					_level++;
					HeroLevel.text = _level.ToString();
					ShowLevelUpEffect();
					SetExp();
					SetProgress();
				}
				if (_countChanged) {
					SetExp();
					SetProgress();
					_countChanged = false;
				}
			}
		}
		else {
			if (_countChanged) {
				SetExp();
				SetProgress();
				_countChanged = false;
			}
		}
	}

	private void SetProgress() {
		// The displayed level is still behind, so the target is a full bar. The ratio is used only
		// at the final level, and a zero _levelExpMax, meaning no growth config, also shows full.
		if (_level < _currentLevel) {
			_toProgress = 1;
			if (_nowProgress >= _toProgress) {
				_nowProgress = 0;
			}
		}
		else if (_levelExpMax > 0) {
			_toProgress = (float) _levelExp/_levelExpMax;
		}
		else {
			_toProgress = 1;
		}
	}

	private void ShowUsingEffect() {
	}

	private void ShowLevelUpEffect() {
		Debug.Log("升级啦");
	}

	private void Update() {
		if (UIConsumableHerolist.Instance.GoodsInfo == null) {
			return;
		}
		if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Consumable) {
			ProgressViewUpdate();
			if (_isDown) {
				if (_downtimer > 0) {
					_downtimer -= Time.deltaTime;
					return;
				}
				// After the hold delay, CountUp runs at once and then once every 21 frames while
				// the item stays held.
				if (_times-- <= 0) {
					_times = 20;
					CountUp();
				}
			}
			else {
				if (_isHiding) {
					// Fades the count label toward transparent at a rate scaled by frame time.
					TextCount.color = Color.Lerp(TextCount.color, _hideColor, Time.deltaTime*3);
					if (Mathf.Approximately(_showColor.a, 0)) {
						_isHiding = false;
					}
				}
			}
		}
	}

	protected override void DoSetData(IGridDataHolder data) {
		_Info = data as HeroInfo;
		HeroName.text = _Info.heroConfig.name;
		HeroIcon.SetSprite(mySingleton<MyResourceManager>.Instance.GetArtMiniAtlas(),
			"art" + _Info.heroConfig.id);
		HeroColor.color = OutlineColors.hero[(int) _Info.heroConfig.color];
		HeroType.SetSprite("hero_type_" + (int) _Info.heroConfig.cicon);
        HeroLevel.text = _Info.heroData.level.ToString();
		Stars.MaxValue = 5;
		Stars.SetValueWithoutAnimation(_Info.heroData.star);
		// 经验之源
        if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Consumable)
        {
            SetLevelMax();
            SetCountMax();
			// The displayed and predicted levels both start at the hero's level, and the bar
			// starts at exp / exp_max, or full when exp_max is 0.
			_currentLevel = _level = _Info.heroData.level;
			if (_Info.heroData.exp_max > 0) {
				_nowProgress = (float) _Info.heroData.exp/_Info.heroData.exp_max;
			}
			else {
				_nowProgress = 1f;
			}
			_toProgress = _nowProgress;
			// Restores the count already assigned, since grid items are refilled with new data.
			_count = UIConsumableHerolist.Instance.GetUsedCount(_Info.id);
			_currentExp = _Info.heroData.exp;
			Progress.Value = _toProgress;
			HeroLevel.text = _level.ToString();
			Progress.gameObject.SetActive(true);
			Equips.gameObject.SetActive(false);
		}
		else if (UIConsumableHerolist.Instance.GoodsInfo.Config.type == GoodsType.Equip) {
			// 装备之源
			Progress.gameObject.SetActive(false);
			Equips.gameObject.SetActive(true);
			_equipsData.Clear();
			// Reads six equipment slots from heroData.equips, one holder per slot.
			for (var i = 0; i < 6; i++) {
				var eq = _Info.heroData.equips[i];
				_equipsData.Add(new HeroEquipHolder {
					equip = eq,
					hero = _Info
				});
			}
			Equips.SetData(_equipsData, null);
		}
    }

	public HeroInfo Hero {
		get { return _Info; }
	}
}
