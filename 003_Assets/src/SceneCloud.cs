/*
 * Drives one orbiting cloud through a phase machine. FadeIn starts from the transparent color,
 * FadingIn moves to Normal once the cloud is nearly opaque, and Normal turns to FadingOut when the
 * angle reaches its target. The faded-out cloud deactivates and raises OnFadeOutComplete so its
 * controller can reuse it. The sprite sits at the radius on local y while this object rotates
 * about z, so the cloud moves along an arc.
 */
using UnityEngine;

public class SceneCloud : MonoBehaviour
{
    public enum Phase
    {
        Invalid,
        FadingIn,
        Normal,
        FadingOut,
        Destroyed
    }

    public tk2dBaseSprite Cloud;
    public Color ColorFadeIn = Color.white;
    public Color ColorFadeOut = new Color(1f, 1f, 1f, 0f);
    private float _angleSpeed;
    private float _angle;
    private float _radius;
    private int _depth;
    private Phase _phase;
    private float _toAngle;

    public event System.Action<SceneCloud> OnFadeOutComplete;

    void Start()
    {
        Cloud.gameObject.SetActive(true);
    }

    public void InitCloud(float angle, float toAngle, float speed, float radius, int depth)
    {
        _angle = angle;
        _angleSpeed = speed;
        _radius = radius;
        _depth = depth;
        _toAngle = toAngle;
        Cloud.transform.localPosition = new Vector3(0f, _radius);
        Cloud.renderer.sortingOrder = _depth;
    }

    void Update()
    {
        // The angle grows each frame scaled by alpha, so a fading cloud slows down and a fully
        // transparent one stands still.
        _angle += _angleSpeed * Cloud.color.a;
        switch(_phase)
        {
            case Phase.FadingIn:
                // Lerping by deltaTime only approaches the target, hence the 0.05 threshold. At 60
                // fps alpha closes about 1.7% of the remaining gap per frame and reaches 0.95
                // after about 178 frames, near 3 seconds.
                Cloud.color = Color.Lerp(Cloud.color, ColorFadeIn, Time.deltaTime);
                if(Cloud.color.a >= ColorFadeIn.a - 0.05f)
                {
                    _phase = Phase.Normal;
                }
                break;

            case Phase.Normal:
                if (_angle >= _toAngle)
                {
                    _phase = Phase.FadingOut;
                }
                break;

            case Phase.FadingOut:
                Cloud.color = Color.Lerp(Cloud.color, ColorFadeOut, Time.deltaTime);
                if (Cloud.color.a <= ColorFadeOut.a + 0.05f)
                {
                    FadeOutComplete();
                }
                break;
        }

        // Rotation is applied every frame in every phase, Invalid included.
        SetRotation();
    }

    void SetRotation()
    {
        transform.localRotation = Quaternion.AngleAxis(_angle, Vector3.forward);
    }

    public Phase CurrentPhase
    {
        get
        {
            return _phase;
        }
        set
        {
            _phase = value;
        }
    }

    public void FadeIn()
    {
        gameObject.SetActive(true);
        _phase = Phase.FadingIn;
        Cloud.color = ColorFadeOut;
    }

    public void FadeOut()
    {
        _phase = Phase.FadingOut;
    }

    public void FadeOutComplete()
    {
        gameObject.SetActive(false);
        if (OnFadeOutComplete != null)
        {
            OnFadeOutComplete(this);
        }
    }
}
