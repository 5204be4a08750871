using System;
using UnityEngine;

/// <summary>
/// A hero's portrait in the battle hero list: hp and energy bars, glowing when the large skill can be used; a click on it
/// then uses the hero's large skill.
/// </summary>
public class UIBattleHero : MonoBehaviour
{
    public tk2dUIItem UIItem;
    public tk2dSprite Icon;
    public tk2dUIProgressBar ProgressHp;
    public tk2dUIProgressBar ProgressMp;
    public GameObject UseMark;
    public GameObject DeadMask;

    [HideInInspector]
    public int id;
    [HideInInspector]
    public int typeId;

    private int _hpMax;
    private bool _use;
    private Action<UIBattleHero> _useLargeSkill;

    void Awake()
    {
        UIItem.OnClick += OnClick;
    }

    public void SetData(Hero hero, Action<UIBattleHero> useLargeSkill)
    {
        id = hero.id;
        typeId = hero.heroFightInfo.heroData.hero_tid;
        _hpMax = hero.heroFightInfo.hpMax;
        _useLargeSkill = useLargeSkill;
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + typeId);
        DeadMask.SetActive(false);
        SetHp(hero.Hp);
        setMp(hero.Mp);
        setUse(false);
    }

    public void SetHp(int hp)
    {
        // The float cast keeps the fraction, so 300 of 1000 hp fills 0.3 of the bar instead of
        // dropping to 0.
        ProgressHp.Value = (float)hp / _hpMax;
        // Any hp at or below zero shows the dead mask and clears the glow, so a dead hero can no
        // longer fire its skill.
        if (hp <= 0)
        {
            SetEnable();
        }
    }

    public void setMp(int mp)
    {
        // Energy is on a fixed scale of 1000. For example, 250 fills a quarter of the bar.
        ProgressMp.Value = mp / 1000f;
    }

    public void setUse(bool use)
    {
        _use = use;
        UseMark.SetActive(use);
    }

    public void SetEnable()
    {
        setUse(false);
        DeadMask.SetActive(true);
    }

    void OnClick()
    {
        // The glow is cleared before the callback runs, so a second click does nothing until
        // setUse(true) is called again.
        if (_use && _useLargeSkill != null)
        {
            setUse(false);
            _useLargeSkill(this);
        }
    }
}
