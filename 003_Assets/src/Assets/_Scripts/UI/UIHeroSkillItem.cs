/*
 * Grid cell for one hero skill slot. A learned skill shows its icon, level, tooltip and next-level
 * upgrade cost; an unlearned slot shows its unlock requirement. The upgrade button is forwarded to
 * the grid's OnClick. When the same skill is redrawn at a higher level, a one-shot upgrade effect
 * plays over the icon.
 */
using UnityEngine;
using proto;

public class UIHeroSkillItem : UIGridItem
{
	public tk2dSprite Icon;
	public TextMesh Name;
	public TextMesh Level;
	public TextMesh Cost;
	public TextMesh EmptyDesc;
	public tk2dUIItem Button;
	public GameObject ButtonMask;
	public GameObject CostIcon;
	public GameObject Skilled;
	public GameObject Unskilled;
	public tk2dUIItem UIItem;

	private UISkillItem _info;

	private SkillTips _tip;

	private UIEffect _effect;

	private void Awake ()
	{
		Button.OnClick += OnButtonClick;
		GetTips ().Register (UIItem);
	}

	/// <summary>
	/// Creates the tooltip on first use, parents it to this cell at x = -160, and reuses it
	/// afterwards. Awake registers it with UIItem.
	/// </summary>
	private SkillTips GetTips ()
	{
		if (_tip == null) {
			_tip = UIFactory.Instance.CreateTipInstance<SkillTips> (TipsType.tip_Skills);
			_tip.transform.parent = transform;
			_tip.transform.localPosition = new Vector3 (-160f, 0f);
		}
		return _tip;
	}

	private void OnButtonClick ()
	{
		if (OnClick != null) {
			OnClick (this);
		}
	}

	protected override void DoSetData (IGridDataHolder data)
	{
		// The previous info is kept so a level-up can be detected after the new data is applied.
		var _oldInfo = _info;
		_info = data as UISkillItem;
		if (_info == null) {
			return;
		}
		Icon.SetSprite (MyResourceManager.Instance.GetSkillAtlas (), "s" + _info.skill_config.config.icon);
		Name.text = _info.skill_config.config.name;
		Level.text = "Lv." + _info.skill_config.lv;
		GetTips ().SetData (new SkillTipData{skill_config = _info.skill_config,hero = _info.heroInfo});
		Cost.color = Color.white;
		if (_info.skill_data != null) {
			SkillLvConfigInfo _next = MySkillManager.Instance.GetSkillConfig (_info.skill_config.next_id);
			// With no next-level config the skill is at max level: the button is masked and the
			// cost is replaced by the max text.
			if (_next == null) {
				ButtonMask.SetActive (true);
				CostIcon.SetActive (false);
				Cost.text = MyLanguageManager.Instance.GetSysText ("hero_skill_max_tint");
			} else{ if (_next.player_lv > _info.heroInfo.heroData.level) {
				ButtonMask.SetActive(true);
				CostIcon.SetActive (true);
				Cost.color = _next.coin > mySingleton<PlayerInfo>.Instance.coin ? Color.red : Color.white;
				Cost.text = _next.coin.ToString ();
			} else {
				ButtonMask.SetActive(false);
				CostIcon.SetActive (true);
				Cost.color = _next.coin > mySingleton<PlayerInfo>.Instance.coin ? Color.red : Color.white;
				Cost.text = _next.coin.ToString ();
			}
			}
			Skilled.SetActive (true);
			Unskilled.SetActive (false);
		}else {
			int _need,_total;
			// Index is zero-based, so the unlock config is queried with Index + 1; the first slot
			// asks for 1.
			MySkillManager.Instance.GetSkillUnlockConfig(Index + 1,out _need,out _total);
			EmptyDesc.text = string.Format(MyLanguageManager.Instance.GetSysText("herodetail_unskilled"),_need,_total);
			Skilled.SetActive (false);
			Unskilled.SetActive (true);
		}
		// Below player level 15 the button, mask and cost are all hidden, whatever was set above.
		// At level 15 or more the button and cost are shown, and the mask keeps the state set
		// above.
		if (mySingleton<PlayerInfo>.Instance.level < 15) {
			Button.gameObject.SetActive (false);
			ButtonMask.SetActive (false);
			Cost.gameObject.SetActive(false);
		}else {
			Button.gameObject.SetActive(true);
			Cost.gameObject.SetActive(true);
		}
		// The effect plays only when the same skill id rises in level between consecutive
		// DoSetData calls. Any earlier effect is destroyed first, so only one exists at a time.
		if (_oldInfo != null && _oldInfo.skill_config.config.id == _info.skill_config.config.id && _oldInfo.skill_config.lv < _info.skill_config.lv) {
			if (_effect != null) {
				_effect.Destroy();
				_effect = null;
			}
			_effect = UIFactory.Instance.CreateUIEffect(UIEffectType.skill_upgrade);
			_effect.Play(Icon.transform,new Vector3(0f,0f,0f));
		}
	}

	public UISkillItem SkillItem
	{
		get
		{
			return _info;
		}
	}
}
