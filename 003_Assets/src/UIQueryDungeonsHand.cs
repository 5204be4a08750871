/*
 * Animates a pointing hand while enabled. On enable it kills old tweens and resets the hand and
 * circle. It then loops, in one-second yoyos that ignore time scale, a circle pulse from 0.8 to 1
 * and a hand nudge to (10, -10). Disabling kills these tweens and any tween on the container.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
/// <summary>
/// UIQueryDungeonsHand.
/// </summary>
public class UIQueryDungeonsHand : AbstractDisplayBase
{
	public tk2dSprite Hand;
	public tk2dSprite Circle;
	public GameObject Container;
	
	protected override void _OnEnable ()
	{
		base._OnEnable ();
		
		HOTween.Kill(Circle);
		HOTween.Kill(Hand.transform);
		
		Hand.transform.localPosition = Vector3.zero;
		Circle.scale = new Vector3(0.8f,0.8f,1f);
		
		HOTween.To(Circle, 1, new TweenParms()
		           .UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(-1,LoopType.Yoyo)
		           .Prop("scale", new Vector3(1f,1f,1f))
		           .Ease(EaseType.EaseInOutSine) );
		
		HOTween.To(Hand.transform, 1, new TweenParms()
		           .Prop("localPosition", new Vector3(10,-10,0))
		           .Loops(-1,LoopType.Yoyo)
		           .UpdateType(UpdateType.TimeScaleIndependentUpdate)
		           .Ease(EaseType.EaseInOutSine));		
	}

	protected override void _OnDisable ()
	{
		base._OnDisable ();
		
		HOTween.Kill(Circle);
		HOTween.Kill(Hand.transform);
		
		HOTween.Kill(Container.transform);
	}
}
