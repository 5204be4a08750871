/*
 * A popup that shows one hero across four sub-panels, for the main view, skills, card and
 * properties. SetHero stores the hero, and UpdateHero passes it to every panel, but only while the
 * popup is active and the hero has data. Because _OnActived calls UpdateHero again, a hero set
 * while the popup is hidden appears when it opens. Hero and skill module updates refresh the
 * panels, and Dispose clears the avatar and resets all four panels.
 */
#region

using UnityEngine;

#endregion

public class UIHeroDetails : UIPopBase, ITutorialActivator, IGoodsModule, IHeroModule, ISkillModule {
	public GameObject Container; // target root
	public tk2dUIItem btn_close;
	public UIHeroes_Details Main;
	public UIHeroes_Property Property;
	public UIHeroDetails_Card Card;
	public UIHeroes_Skill Skill;

	private HeroInfo _Info;

	protected override void _Awake() {
		base._Awake();
		btn_close.OnClick += OnCloseButtonClick;
	}

	protected override void _OnMaskClick() {
		base._OnMaskClick();
	}

	protected override void _OnActived() {
		base._OnActived();
		UpdateHero();
		mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
	}

	public void LoadAvatar() {
		// The avatar is loaded only while the popup is active.
		if (IsActived) {
			Main.LoadAvatar();
		}
	}

	protected override void _SetClose() {
		RemoveFromView();
	}

	protected override void _SetShow() {
		Container.SetActive(false);
	}

	protected override void _OnDeactived() {
		base._OnDeactived();
		mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
	}

	protected override void _SetShowComplete() {
	}

	/// <summary>
	/// Unity calls this after a scene loads; the avatar is cleared then.
	/// </summary>
	private void OnLevelWasLoaded(int level) {
		Main.ClearAvatar();
	}

	public override void Dispose() {
		base.Dispose();
		Main.ClearAvatar();
		Main.Reset();
		Property.Reset();
		Card.Reset();
		Skill.Reset();
	}

	private void OnCloseButtonClick() {
		Close();
	}

	public void SetHero(HeroInfo info) {
		_Info = info;
		UpdateHero();
	}

	public void UpdateHero() {
		if (_Info == null || _Info.heroData == null) {
			return;
		}
		if (!IsActived) {
			return;
		}
		Main.SetHero(_Info);
		Skill.SetHero(_Info);
		Card.SetHero(_Info);
		Property.SetHero(_Info);
	}

	/// <summary>
	/// Runs the same checks and panel updates as UpdateHero when hero data changes elsewhere.
	/// </summary>
	public void UpdateHeroModule() {
		if (_Info == null || _Info.heroData == null) {
			return;
		}
		if (!IsActived) {
			return;
		}
		Main.SetHero(_Info);
		Skill.SetHero(_Info);
		Card.SetHero(_Info);
		Property.SetHero(_Info);
	}

	public void UpdateGoodsModule() {
	}

	/// <summary>
	/// Skill updates refresh only the skill panel.
	/// </summary>
	public void UpdateSkillModule() {
		Skill.UpdateSkill();
	}

	/// <summary>
	///     显示升级信息
	/// </summary>
	/// <param name="info">Info.</param>
	/// <param name="lastData">Last data.</param>
	/// <param name="currentData">Current data.</param>
	public void ShowUpgradeEffect(HeroInfo info, proto.p_hero lastData, proto.p_hero currentData)
	{
        Main.SetHeroUpgrade(info, lastData, currentData);
    }

	#region ITutorialActivator implementation

	public TutorialActivatorID ActivatorID {
		get { return TutorialActivatorID.HeroDetail; }
	}

	/// <summary>
	/// Registers no triggers and reports success.
	/// </summary>
	public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e) {
		return true;
	}

	public void DeactiveTutorialUI() {
	}

	#endregion
}
