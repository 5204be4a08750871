/*
 * Cell for one skill-unlock notice: hero frame and head, old and new hero level, stars, and the
 * first unlocked skill's name, description and icon.
 */
using UnityEngine;

public class UIHeroSkillUnlockItem : UIGridItem
{
	public tk2dSprite HeroFrame;
	public tk2dSprite HeroIcon;
	public tk2dSprite SkillIcon;
	public TextMesh HeroLevel_Old;
	public TextMesh HeroLevel_New;
	public TextMesh SkillName;
	public TextMesh SkillDesc;

	public UIStars Stars;

	private HeroSkillUnlockData _data;
	
	protected override void DoSetData (IGridDataHolder data)
	{
		_data = data as HeroSkillUnlockData;
		if (_data == null) {
			return;
		}
		HeroFrame.SetSprite ("hero_icon_frame_" + (int)_data.heroInfo.heroConfig.color);
		// The head sprite name is just the icon number as a string.
		HeroIcon.SetSprite(MyResourceManager.Instance.GetHeroHeadAtlas(),string.Empty + _data.heroInfo.heroConfig.icon);
		HeroLevel_Old.text =  string.Format(MyLanguageManager.Instance.GetSysText("skill_unlock_herolevel"),_data.old_hero.level);
		// The new level is wrapped in a rich-text colour tag, while the old level uses a localized
		// format string.
		HeroLevel_New.text = string.Format("<color=#fef5b7ff>{0}</color>",_data.heroInfo.heroData.level);
		Stars.SetValueWithoutAnimation(_data.heroInfo.heroData.star);

		// Only the first entry of unlockedSkills is shown, so the list must not be empty. A null
		// config leaves the skill name, description and icon from the previous data.
		SkillLvConfigInfo _skillData = MySkillManager.Instance.GetSkillConfig(_data.unlockedSkills[0]);
		if (_skillData != null) {
			SkillName.text = _skillData.config.name;
			SkillDesc.text = GameUtility.GetSkillDesc(_data.heroInfo,_skillData,"683d00ff");
			SkillIcon.SetSprite(MyResourceManager.Instance.GetSkillAtlas(),"s" + _skillData.config.icon);
		}
	}
}
