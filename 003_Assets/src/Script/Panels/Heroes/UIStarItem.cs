/*
 * Draws one star of a star rating, switching between an on sprite and an off sprite and optionally
 * popping the on sprite in with a scale tween. SetState drives the switch, while SetSorting keeps
 * the two sprites in a fixed draw order.
 */
using Holoville.HOTween;
using UnityEngine;

using EaseType = Holoville.HOTween.EaseType;

public enum UIStarItemState
{
    Off,
    On,
}

public class UIStarItem : MonoBehaviour
{
    public tk2dSprite OnState;
    public tk2dSprite OffState;
    public bool WithAnimation = false;
    public float Delay = 0.0f;

    /// <summary>
    /// Starts as Off, so a first SetState(Off) returns early and leaves the sprites as they were
    /// placed in the scene.
    /// </summary>
    private UIStarItemState _state = UIStarItemState.Off;

    public void SetSorting(int sortingLayerId, int order)
    {
        if (OffState != null)
        {
            OffState.renderer.sortingLayerID = sortingLayerId;
            OffState.SortingOrder = order;
        }
        if (OnState != null)
        {
            OnState.renderer.sortingLayerID = sortingLayerId;
            // The on sprite sorts one above the off sprite, so it draws over it when both are
            // visible.
            OnState.SortingOrder = order + 1;
        }
    }

    public void SetState(UIStarItemState state)
    {
        // Repeated calls with the same state return here, so the pop animation does not replay.
        if (_state == state)
            return;

        _state = state;
        switch (_state)
        {
            case UIStarItemState.Off:
                if (OnState != null)
                    OnState.gameObject.SetActive(false);
                if (OffState != null)
                    OffState.gameObject.SetActive(true);
                break;
            case UIStarItemState.On:
                if (OnState != null)
                    OnState.gameObject.SetActive(true);
                if (OffState != null)
                    OffState.gameObject.SetActive(false);
                break;
            default:
                return;
        }
        if (OnState != null)
        {
            if (WithAnimation)
            {
                // Any running tween on the sprite is killed first, so an older tween does not
                // fight the new pop or the snap to full size.
                if (HOTween.IsTweening(OnState.transform))
                {
                    HOTween.Kill(OnState.transform);
                }
                OnState.transform.localScale = Vector3.zero;
                // Scales from zero to full size over 0.25 seconds after Delay, with an
                // overshooting ease. Giving each star a different Delay makes the stars pop one
                // after another.
                HOTween.To(OnState.transform, 0.25f, new TweenParms().Prop("localScale", Vector3.one).Delay(Delay).Ease(EaseType.EaseOutBack));
            }
            else
            {
                if (HOTween.IsTweening(OnState.transform))
                {
                    HOTween.Kill(OnState.transform);
                }
                OnState.transform.localScale = Vector3.one;
            }
        }
    }
}
