/*
 * Plays one floating label. Show fades it in from half alpha while it shrinks from double size and
 * untilts. Hide then drifts it by the shift and fades it out, and Remove destroys the object. The
 * object stays inactive until the first tween starts.
 */
using Holoville.HOTween;
using UnityEngine;

public class UIMidasTextEffect : MonoBehaviour
{
    public tk2dTextMesh Text;
    private float _duration2;
    private Vector3 _shift;

    public void Show(string text, Color color, float duration, float duration2, Vector3 scale, Vector3 shift, Quaternion startRotation, EaseType easeInType)
    {
        color.a = 0.5f;
        // Stays hidden until the scale tween's OnStart fires, so the label is never shown before
        // it animates.
        gameObject.SetActive(false);
        Text.text = text;
        Text.color = color;
        Text.scale = scale;
        _shift = shift;
        _duration2 = duration2;
        color.a = 1;
        HOTween.To(Text, duration, new TweenParms().Prop("color", color));
        transform.localScale = new Vector3(2f, 2f, 1);
        transform.localRotation = startRotation;
        HOTween.To(transform, duration, new TweenParms().Prop("localScale", Vector3.one).Prop("localRotation", Quaternion.identity).OnComplete(Hide).Ease(easeInType).OnStart(() =>
        {
            gameObject.SetActive(true);
        }));
    }

    public void Hide()
    {
        HOTween.To(transform, _duration2, new TweenParms().Prop("localPosition", transform.localPosition + _shift).OnComplete(Remove));
        Color color = Text.color;
        color.a = 0;
        // The fade ends 0.01 s before the move, so the text is fully transparent when Remove
        // destroys it.
        HOTween.To(Text, _duration2 - 0.01f, new TweenParms().Prop("color", color));
    }

    private void Remove()
    {
        Destroy(gameObject);
    }
}
