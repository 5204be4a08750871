using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// The trailing bar behind a hp bar: set at once, or slid after the hp bar to the new value.
/// </summary>
public class BarTween : MonoBehaviour
{
	public tk2dUIProgressBar Bar;

	public void SetW(float value)
	{
		HOTween.Kill(Bar);
		Bar.Value = value;
	}

	public void SetTween(float value)
	{
		HOTween.Kill(Bar);
		HOTween.To(Bar, 0.5f, new TweenParms().Prop("Value", value).Delay(0.3f));
	}
}
