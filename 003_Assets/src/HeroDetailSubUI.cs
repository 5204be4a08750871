/*
 * Base for detail sub-panels that slide between ShowPosition and HidePosition with HOTween. Show
 * activates the object and tweens it in over 0.3s after a 0.1s delay. Hide tweens it out over 0.1s
 * and deactivates it only when asked to, once the tween ends. Subclasses hook SetShow, SetHide,
 * SetHero and Reset.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class HeroDetailSubUI : MonoBehaviour {
    protected bool _isShow;

    public Vector3 ShowPosition { get; set; }
    public Vector3 HidePosition { get; set; }

    public void Show()
    {
        _isShow = true;

        // Killing the running tween first stops a half-finished Show or Hide from fighting the new
        // one.
        HOTween.Kill(transform);

        gameObject.SetActive(true);
        HOTween.To(transform, 0.3f, "localPosition", ShowPosition, false, EaseType.EaseOutQuint, 0.1f);

        SetShow();
    }

    protected virtual void SetShow()
    { 
        
    }

    public void Hide(bool disableWhenOver)
    {
        _isShow = false;

        HOTween.Kill(transform);

        TweenParms parms = new TweenParms();

        if (disableWhenOver)
        {
            parms.OnComplete(OnTweenComplete);
        }
        

        parms.Prop("localPosition", HidePosition).Ease(EaseType.EaseOutQuint);

        HOTween.To(transform, 0.1f, parms);

        SetHide();
    }

    protected virtual void SetHide()
    { 
        
    }

    void OnTweenComplete()
    {
        gameObject.SetActive(false);
    }

    public bool IsShow
    {
        get { return _isShow; }
    }

    public virtual void SetHero(HeroInfo info) { 
    }

    public virtual void Reset() { 
    }
}
