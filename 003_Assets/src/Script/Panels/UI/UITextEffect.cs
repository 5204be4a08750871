/*
 * Floating text that pops in, then drifts up and fades before destroying itself, so each instance
 * plays only once.
 */
using UnityEngine;

public class UITextEffect : MonoBehaviour
{
    public TextMesh Text;

    public void Show(string text)
    {
        gameObject.SetActive(true);
        Text.text = text;
        // Scales down from 1.3 to 1 in 0.25 seconds, and the tween's completion hands over to
        // Hide.
        Text.color = ColorUtils.FromRGBA(0x40F90FFFu);
        transform.localScale = new Vector3(1.3f, 1.3f, 1.0f);
        Holoville.HOTween.HOTween.To(transform, 0.25f, new Holoville.HOTween.TweenParms().Prop("localScale", Vector3.one)
            .OnComplete(Hide).Ease(Holoville.HOTween.EaseType.EaseOutQuint));
    }

    public void Hide()
    {
        // Moves up 90 units over 0.85 seconds while the alpha fades over 0.84 seconds, so the text
        // is gone just before Remove destroys the object.
        Holoville.HOTween.HOTween.To(transform, 0.85f, new Holoville.HOTween.TweenParms().Prop("localPosition", new Vector3(transform.localPosition.x, transform.localPosition.y + 90.0f, 0.0f))
            .OnComplete(Remove));
        Color c = Text.color;
        c.a = 0;
        Holoville.HOTween.HOTween.To(Text, 0.84f, new Holoville.HOTween.TweenParms().Prop("color", c));
    }

    void Remove()
    {
        GameObject.Destroy(gameObject);
    }
}
