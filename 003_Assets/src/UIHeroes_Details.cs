/*
 * Shows one hero's detail panel: name, level, experience, battle force, stars, star-stone
 * progress, type and name-frame sprites, equipment slots and an animated avatar. Awake indexes the
 * slot widgets by their EquipSubType and sends their clicks through a private event to the public
 * OnSelected. SetHero stores the HeroInfo together with its heroData. When the same hero id is set
 * again, it first compares against the stored data to play an equip-on effect and a battle-force
 * gain text. LoadAvatar reads the stored HeroInfo, so it needs a prior SetHero. While enabled, the
 * panel re-applies equipment on each Heroes track-point detection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHeroes_Details : UIMovingSubBase, IHeroesSubPanel {
    public tk2dUIItem Btn_Handbook;
    public tk2dUIItem Btn_AddStones;
    public tk2dSprite HeroNameFrame;
    public tk2dUIProgressBar StoneProgress;
    public TextMesh Text_HeroName;
    public TextMesh Text_Level;
    public TextMesh Text_Score;
    public TextMesh Text_Exp;
    public TextMesh Text_Stones;
    public UIStars Stars;
    public UIHeroDetails_GoodsItem[] HeroEquips;
    public HeroDetailSubUI[] SubUIList;
    public GameObject AvatarContainer;
    public tk2dUIItem AvatarUIItem;
    public tk2dSprite HeroType;
    public UITextEffect Prefab_Effect;

    /// <summary>
    /// Slot widgets keyed by EquipSubType; SetEquips and SetHero look up equip list index i under
    /// key i + 10, so index 0 maps to subtype 10, and a missing key throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int, UIHeroDetails_GoodsItem> _HeroEquipsPool = new Dictionary<int, UIHeroDetails_GoodsItem>();

    /// <summary>
    /// False after a reset or a hero change, so the next SetHero sets stars without animation and
    /// then flips it; later refreshes of the same hero animate star changes.
    /// </summary>
    private bool _staranimation = false;

    public event Action<UIHeroDetails_GoodsItem> OnSelected;
    private event Action<UIHeroDetails_GoodsItem> OnEquipClick;

    private HeroInfo _HeroInfo;
    private proto.p_hero _HeroData;

    private Hero _heroAvatar;

    private int _avatarID;

    void Awake() {
        OnEquipClick += OnHeroEquipClick;
        Btn_Handbook.OnClick += OnHandbookClick;
        Btn_AddStones.OnClick += OnAddStoneClick;
        // A later slot with a duplicate EquipSubType replaces the earlier one in the pool; each
        // slot's OnClick is assigned rather than added to.
        for (int i = HeroEquips.Length, t = 0; t < i; t++) {
            UIHeroDetails_GoodsItem item = HeroEquips[t];
            _HeroEquipsPool[item.EquipSubType] = item;
            item.OnClick = OnEquipClick;
        }
        AvatarUIItem.OnClick += OnAvatarClick;
    }

    void OnTrackDetect(TrackPointType type) {
        if (type == TrackPointType.Heroes) {
            if (_HeroInfo != null && _HeroInfo.heroData != null ) {
                SetEquips(_HeroInfo.heroData.equips);
            }
        }
    }

    protected override void _OnEnable() {
        base._OnEnable();
        // Subscribed here and removed in _OnDisable, so the singleton manager only calls this
        // panel while it is enabled.
        mySingleton<MyTrackPointManager>.Instance.OnTrackDetect += OnTrackDetect;
    }

    protected override void _OnDisable() {
        base._OnDisable();
        mySingleton<MyTrackPointManager>.Instance.OnTrackDetect -= OnTrackDetect;
    }

 	void OnAddStoneClick() {
		if (_HeroInfo != null) {
			int targetStoneCount = 0;
			// The materials entry at the current star count is the stone target that SetTexts also
			// shows; a star count at or past the array end leaves it 0 instead of indexing out of
			// range.
			if (_HeroInfo.heroData.star < _HeroInfo.heroConfig.materials.Length) {
				targetStoneCount = _HeroInfo.heroConfig.materials[_HeroInfo.heroData.star];				
			}

			mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
			UIHandbook_Hero page = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Handbook_Hero, 0) as UIHandbook_Hero;
			
			page.SetData(_HeroInfo);
			page.ShowGain();
		}
	}

    /// <summary>
    /// _HeroData is kept here, so a later SetHero for the same hero id still runs the comparison
    /// branch against it.
    /// </summary>
    protected override void _SetReset() {
        gameObject.SetActive(true);
        _staranimation = false;
        _HeroInfo = null;

		ClearAvatar();
    }

    void OnAvatarClick() {
        if (_heroAvatar != null) {
            // Random.Range with int arguments excludes the upper bound, so an animation index from
            // 1 to 8 is played.
            _heroAvatar.PlayByIndex(UnityEngine.Random.Range(1, 9));
        }
    }

    void OnHandbookClick() {
        mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
        UIHandbook_Hero page = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Handbook_Hero, 0) as UIHandbook_Hero;
        page.SetData(_HeroInfo);
    }

    void OnHeroEquipClick(UIHeroDetails_GoodsItem item) {
        if (OnSelected != null) {
            OnSelected(item);
        }
    }

    public void SetHero(HeroInfo info) {
        // Walks the old equip list and reads the new list at the same index. The first slot whose
        // id changed to a positive id gets the equip-on effect, and only that one; for example,
        // old ids [5,0,7] and new [5,9,7] play it on slot key 11.
        if (info != null && _HeroData != null && _HeroData.id == info.heroData.id) {
            for (int i = _HeroData.equips.Count, t = 0; t < i; t++) {
                if (_HeroData.equips[t].id != info.heroData.equips[t].id && info.heroData.equips[t].id > 0) {
                    UIHeroDetails_GoodsItem item2 = _HeroEquipsPool[t + 10];
                    if (item2 != null) {
                        UIEffect effect = UIFactory.Instance.CreateUIEffect(UIEffectType.hero_equipon);
                        effect.Play(item2.transform, new Vector3(0, 0, 0));
                    }
                    break;
                }
            }
            // Compares the stored HeroInfo's current heroData with the heroData captured at the
            // previous SetHero. If that object's data was replaced in between and battle force
            // rose, e.g. 1000 to 1250, the localized text shows 250 at (50,100) inside the avatar
            // container.
            if (_HeroInfo != null && _HeroInfo.heroData.battle_force > _HeroData.battle_force && _HeroData.id == _HeroInfo.heroData.id) {
                int powerUpgrade = _HeroInfo.heroData.battle_force - _HeroData.battle_force;
                UITextEffect dmgText = Instantiate(Prefab_Effect) as UITextEffect;
                dmgText.transform.parent = AvatarContainer.transform;
                dmgText.transform.localPosition = new Vector3(50, 100, 0);
                dmgText.Show(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("herodetail_powerup"), powerUpgrade));
            }
            // A different hero resets the flag, so its stars appear at once instead of animating
            // from the previous hero's count.
            if (_HeroInfo == null || _HeroInfo.id != info.id) {
				_staranimation = false;
			}
        }
        _HeroInfo = info;
        _HeroData = _HeroInfo.heroData;
        SetEquips(_HeroInfo.heroData.equips);
        SetTexts(_HeroInfo);
        // Stars are drawn on a five-star scale.
        Stars.MaxValue = 5;
        if (_staranimation) {
            Stars.SetValue(_HeroInfo.heroData.star);
        } else {
            _staranimation = true;
            Stars.SetValueWithoutAnimation(_HeroInfo.heroData.star);
        }

        if (_HeroInfo != null) {
            // Sprite names are built from the numeric career icon and color values of the hero
            // config.
            HeroType.SetSprite("hero_type_" + (int)_HeroInfo.heroConfig.cicon);
        }
        HeroNameFrame.SetSprite("herodetail_name_frame_" + (ushort)info.heroConfig.color);

    }

    /// <summary>
    /// Reuses a cached unit when present, otherwise downloads the unit bundle and builds the avatar
    /// from the download callback.
    /// </summary>
    public void LoadAvatar() {
        if (_HeroInfo != null) {
            if (UnitFactory.Instance.IsCache(_HeroInfo.heroConfig.icon)) {
                SetAvatar();
            }
            else {
                UnitFactory.Instance.AssetBundleDownload(_HeroInfo.heroConfig.id, GameUtility.AssetBundleType.Unit, SetAvatar);
            }
        }
    }

	public void ClearAvatar() {
		if (_heroAvatar != null) {
			// Destroys using the id recorded in SetAvatar (heroConfig.icon at creation), not the
			// current hero's.
			UnitFactory.Instance.DestroyUnitAnim(_heroAvatar.gameObject, _avatarID);
			_heroAvatar = null;
		}
	}

	/// <summary>
	/// The defaulted parameter lets LoadAvatar call this directly as well as pass it as the
	/// download callback.
	/// </summary>
	void SetAvatar(UnitResource resource = null) {
		ClearAvatar();

		// Skips building if the panel was hidden or the hero cleared while the download was
		// pending.
		if (this.gameObject.activeInHierarchy && _HeroInfo != null) {
			GameObject hero = UnitFactory.Instance.CreateUnitAnim(_HeroInfo.heroConfig.id);
			_avatarID = _HeroInfo.heroConfig.icon;
			_heroAvatar = hero.GetComponent<Hero>();
			_heroAvatar.transform.parent = AvatarContainer.transform;
			_heroAvatar.transform.localPosition = Vector3.zero;
			_heroAvatar.transform.localScale = new Vector3(2, 2, 1);

			GameObject asset = _heroAvatar.GetComponentInChildren<SmoothMoves.BoneAnimation>().gameObject;
			// Unity layers are not inherited, so both the root and the bone-animation child get
			// the layer set.
			_heroAvatar.gameObject.layer = 8;
			asset.gameObject.layer = 8;
			asset.renderer.sortingLayerID = 1;
			asset.renderer.sortingOrder = 3;
			_heroAvatar.PlayByName("idle");
		}
	}

    /// <summary>
    /// Fills slots in list order; a list longer than the slot keys it maps to throws on the pool
    /// lookup.
    /// </summary>
    void SetEquips(List<proto.p_hero_equip> equips) {
        int i = 0, t = equips.Count;
        while (i < t) {
            UIHeroDetails_GoodsItem item = _HeroEquipsPool[i + 10];
            proto.p_hero_equip e = equips[i];
            item.SetData(e);
            i++;
        }
    }

    void SetTexts(HeroInfo info) {
        Text_HeroName.text = info.heroConfig.name;
		Text_Exp.text = info.heroData.exp + "/" + info.heroData.exp_max;
        Text_Level.text = info.heroData.level.ToString();
        Text_Score.text = info.heroData.battle_force.ToString();

		// Example: materials [10,20,40], star 1, 5 stones owned gives "5/20" and progress 0.25; a
		// target of 0 shows a full bar instead of dividing by zero.
		if (info.heroData.star < info.heroConfig.materials.Length) {
            int matCount = info.heroConfig.materials[info.heroData.star];
            int heroCount = MyGoodsManager.Instance.GetCountByTypeID(info.heroConfig.star_goods);

			Text_Stones.text = heroCount + "/" + matCount;
            StoneProgress.Value = matCount == 0 ? 1 : (float)heroCount / matCount;
		} else {
			Text_Stones.text = "MAX";
            StoneProgress.Value = 1;
        }
	}

    /// <summary>
    /// 播放英雄升级效果
    /// </summary>
    public void SetHeroUpgrade(HeroInfo info, proto.p_hero lastData, proto.p_hero currentData) {
        // Plays the upgrade effect 100 units above the avatar container's origin.
        UIEffect effect = UIFactory.Instance.CreateUIEffect(UIEffectType.hero_upgrade);
        effect.Play(AvatarContainer.transform, new Vector3(0, 100, 0));
    }

    protected override void _RefreshSubUI() {
        base._RefreshSubUI();
        // Re-running SetHero with the stored info takes the same-id branch, so effects for changed
        // data can play on refresh.
        if (_HeroInfo != null) {
            SetHero(_HeroInfo);
        }
    }

    /// <summary>
    /// Sends null to OnSelected listeners to signal that no equipment slot is selected.
    /// </summary>
    public void ClearSelect() {
        if (OnSelected != null) {
            OnSelected(null);
        }
    }

    public HeroInfo Info {
        get {
            return _HeroInfo;
        }
    }

}
