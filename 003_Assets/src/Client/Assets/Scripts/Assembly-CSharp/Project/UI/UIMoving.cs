/*
 * Shows or hides its GameObject and tracks the state in a flag. It moves the object in local space
 * with HOTween, and each move first kills any tween running on the transform so that two moves
 * never overlap.
 */
using UnityEngine;
using Holoville.HOTween.Core.TweenDelegate;
using Holoville.HOTween;

public class UIMoving : MonoBehaviour
{
    public Vector3 OriginPosition;

    private bool _IsShow;

    public float TimeDuration = 0.2f;

    public void Show()
    {
        _IsShow = true;
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        _IsShow = false;
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Jumps to fromPosition before tweening, so the move always starts there wherever an earlier
    /// tween left the object.
    /// </summary>
    public void MoveTo(Vector3 toPosition, TweenCallback onComplete, Vector3 fromPosition)
    {
        HOTween.Kill(transform);
        transform.localPosition = fromPosition;
        HOTween.To(transform, TimeDuration, new TweenParms().Prop("localPosition", toPosition).OnComplete(onComplete));
    }

    public void MoveTo(Vector3 toPosition)
    {
        // Killing first keeps an in-flight tween from overwriting this instant placement on later
        // frames.
        HOTween.Kill(transform);
        transform.localPosition = toPosition;
    }

    public void MoveTo(Vector3 toPosition, TweenCallback onComplete)
    {
        HOTween.Kill(transform);
        HOTween.To(transform, TimeDuration, new TweenParms().Prop("localPosition", toPosition).OnComplete(onComplete));
    }

    public bool IsShow
    {
        get
        {
            return _IsShow;
        }
    }
}
