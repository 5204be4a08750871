/// <summary>
/// Which moving effect component an EffectUnit carries (paused and resumed with it); None for a plain effect.
/// </summary>
public enum EffectShowType
{
	None,
	ShockWave,
	ArrowsEffect,
	ClockedEffect,
	CatapultEffect,
}
