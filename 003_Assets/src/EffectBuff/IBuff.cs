/// <summary>
/// A buff on a hero (Buff, AttBuff, HaloBuff, ImmuneBuff, IntervalBuff); Hero updates and removes the ones in its buffList.
/// </summary>
public interface IBuff
{
	void SetBuff(Hero hero, Hero attacker, EffectConfigInfo info, int icon = 0);

	void Update(float deltaTime);

	void Remove();
}
