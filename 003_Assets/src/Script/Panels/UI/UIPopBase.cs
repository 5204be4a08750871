using Holoville.HOTween;
using UnityEngine;

// A pop-up over the current panel: it pops in (scale tween, then _SetShowComplete), pops out and leaves the view
// (OnTweenComplete), and a click on its mask closes it.
public class UIPopBase : UIBase
{
    private static readonly Vector3 HiddenScale = new Vector3(0.8f, 0.8f, 1f);

    protected override void _SetShow()
    {
        HOTween.Kill(transform);
        gameObject.SetActive(true);
        transform.localScale = HiddenScale;
        HOTween.To(transform, 0.2f, new TweenParms().Prop("localScale", Vector3.one).Ease(EaseType.EaseOutBack).OnComplete(_SetShowComplete));
    }

    protected virtual void _SetShowComplete()
    {
    }

    protected override void _SetClose()
    {
        HOTween.Kill(transform);
        HOTween.To(transform, 0.1f, new TweenParms().Prop("localScale", HiddenScale).Ease(EaseType.EaseInBack).OnComplete(OnTweenComplete));
    }

    protected void OnTweenComplete()
    {
        transform.localScale = Vector3.one;
        RemoveFromView();
    }

    protected override void _OnMaskClick()
    {
        Close();
    }
}
