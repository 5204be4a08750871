/*
 * Slides a page in from Origin plus MoveOffset to its resting place when shown, and back out when
 * hidden, turning it off only when the slide-out ends and the page was not shown again meanwhile.
 * Origin is read lazily from the first localPosition, so the page must be at rest before its first
 * show. Each slide first kills any running tween on the transform.
 */
using Holoville.HOTween;
using UnityEngine;

// A page that slides in from the side when shown and slides out before it hides (the UIHeroes pages).
public class UIMovingSubBase : UISubBase
{
    public Vector3 MoveOffset = new Vector3(100f, 0f, 0f);
    public float TimeDuration = 0.2f;

    private Vector3 _origin;
    private bool _originSet;

    private void OnEnable()
    {
        _OnEnable();
    }

    private void OnDisable()
    {
        _OnDisable();
    }

    private Vector3 Origin
    {
        get
        {
            if (!_originSet)
            {
                _origin = transform.localPosition;
                _originSet = true;
            }
            return _origin;
        }
    }

    protected override void _SetShow()
    {
        Vector3 origin = Origin;
        HOTween.Kill(transform);
        transform.localPosition = origin + MoveOffset;
        gameObject.SetActive(true);
        // With the default offset of 100 on x, the page starts 100 units right of Origin and eases
        // back to it in 0.2 seconds.
        HOTween.To(transform, TimeDuration, new TweenParms().Prop("localPosition", origin).Ease(EaseType.EaseOutSine));
        ActiveUI();
    }

    protected override void _SetHide()
    {
        DeactiveUI();
        HOTween.Kill(transform);
        HOTween.To(transform, TimeDuration, new TweenParms().Prop("localPosition", Origin + MoveOffset).OnComplete(OnHidden));
    }

    protected override void _SetReset()
    {
        HOTween.Kill(transform);
        transform.localPosition = Origin;
        gameObject.SetActive(false);
    }

    private void OnHidden()
    {
        // A later Show sets IsShow again, and then this callback leaves the page where it is.
        if (!IsShow)
        {
            gameObject.SetActive(false);
            transform.localPosition = Origin;
        }
    }

    protected virtual void _OnEnable()
    {
    }

    protected virtual void _OnDisable()
    {
    }
}
