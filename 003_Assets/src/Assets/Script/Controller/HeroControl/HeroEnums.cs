// Numbers stored in the hero, monster and skill tables: keep them in step with the data.
public enum HeroColor
{
    White = 1,
    Green = 2,
    Blue = 3,
    Purple = 4,
}

public enum HeroCareer
{
    Warrior = 1,
    Assassin = 2,
    Mage = 3,
    Priest = 4,
}

// SkillConfigInfo.type: 1 single target, 2 all, 3 bounce, 4 buff trigger, 5 area.
public enum SkillType
{
    Single = 1,
    All = 2,
    Bounce = 3,
    Buff = 4,
    Area = 5,
}
