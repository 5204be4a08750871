using proto;

/// <summary>
/// An attribute buff or debuff for eff_lasttime ms (effect type 2). The attribute is eff_id % 100, numbered as the halo
/// buffs (1 phy_def, 2 mag_def, 3 crit, 4 phy_att, 5 mag_break, 6 phy_break, 7 dodge, 8 hit); it changes by eff_params[0]
/// (phy_att: by eff_params[0] per 10000 of itself plus eff_params[1]).
/// </summary>
public class AttBuff : IBuff
{
	private Hero target;
	private int attribute;
	private int addValue;
	private float maxTime;

	public void SetBuff(Hero hero, Hero attacker, EffectConfigInfo info, int icon = 0)
	{
		target = hero;
		maxTime = info.eff_lasttime * 0.001f;
		attribute = info.eff_id % 100;
		addValue = info.eff_params[0];
		if (attribute == 4)
		{
			addValue = (int)(hero.heroFightInfo.heroData.phy_att * (info.eff_params[0] * 0.0001f)) + (info.eff_params.Length > 1 ? info.eff_params[1] : 0);
		}
		Add(addValue);
	}

	private void Add(int value)
	{
		p_hero data = target.heroFightInfo.heroData;
		switch (attribute)
		{
			case 1: data.phy_def += value; break;
			case 2: data.mag_def += value; break;
			case 3: data.crit += value; break;
			case 4: data.phy_att += value; break;
			case 5: data.mag_break += value; break;
			case 6: data.phy_break += value; break;
			case 7: data.dodge += value; break;
			case 8: data.hit += value; break;
		}
	}

	public void Update(float deltaTime)
	{
		maxTime -= deltaTime;
		if (maxTime <= 0)
		{
			Remove();
		}
	}

	public void Remove()
	{
		if (target != null)
		{
			Add(-addValue);
			target.buffList.Remove(this);
			target = null;
		}
	}
}
