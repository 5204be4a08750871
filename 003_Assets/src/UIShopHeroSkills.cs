/*
 * Popup listing a hero's skills, skipping the first entry of hero.skills.
 */
using UnityEngine;

public class UIShopHeroSkills : UIPopBase 
{
    public tk2dSprite[] Icons;
    public TextMesh[] Descs;
    public tk2dUIItem CloseButton;

    protected override void _Awake()
    {
        base._Awake();
        CloseButton.OnClick += Close;
    }

	public void SetHero(HeroConfig hero)
    {
        // Stops at whichever runs out first. For example, 5 skills and 3 icons give min(4, 3) = 3
        // rows, showing skills 1 to 3.
        for (int i = 0, imax = Mathf.Min(hero.skills.Length - 1, Icons.Length); i < imax; i++)
        {
            SkillLvConfigInfo config = MySkillManager.Instance.GetSkillConfig(hero.skills[i + 1]);

            Icons[i].SetSprite(MyResourceManager.Instance.GetSkillAtlas(), "s" + config.config.icon);
            Descs[i].text = GameUtility.GetSkillDesc(null, config, "ffdc7fff");
        }
    }
}
