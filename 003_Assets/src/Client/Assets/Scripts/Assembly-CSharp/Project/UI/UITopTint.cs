/*
 * Top-of-screen indicator popup. Message sets the text, plays the animation and optionally closes
 * after a delay, then invokes a callback. Update counts the delay down while shown, and it spins
 * the sprite 2 degrees every frame even when the popup is hidden. Showing and closing both ask
 * MyUIManager to update the mask and main menu later.
 */
using UnityEngine;

public class UITopTint : UIPopBase
{
    public tk2dSpriteAnimator AnimatedSprite;
    public TextMesh Content;

    private float _timeLeft;
    private MessageCallback _callback;

    private float _angle = 0;

    protected override void _Awake()
    {
        base._Awake();
        MyUIManager.Instance.UI_TopTint = this;

        gameObject.SetActive(false);
        transform.localPosition = new Vector3(0, 0, transform.localPosition.z);

        this.AnimatedSprite.transform.localRotation = Quaternion.AngleAxis(_angle, Vector3.forward);
    }

    public void Message(string message)
    {
        // A delay of float.MaxValue means no timeout, so the popup stays until it is closed by
        // other code.
        Message(message, float.MaxValue, null);
    }
    
    public void Message(string message, float delay, MessageCallback callback)
    {
        AnimatedSprite.Play();
        _timeLeft = delay;
        _callback = callback;
        Content.text = message;

        // When already shown, the call only updates the text, delay, callback and animation.
        if (!IsShow)
        {
            Show();
        }
    }

    protected override void _OnMaskClick()
    {
    }    

    protected override void _SetShow()
    {
        gameObject.SetActive(true);
        MyUIManager.Instance.DelayUpdateMaskAndMainMenu();
    }

    protected override void _SetClose()
    {
        AnimatedSprite.Stop();
        RemoveFromView();
        MyUIManager.Instance.DelayUpdateMaskAndMainMenu();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    private void Update()
    {
        if (IsShow)
        {
            // The check comes before the decrement, so a delay of 0 closes on the second Update,
            // not the first.
            if (_timeLeft < 0)
            {
                Close();
                if (_callback != null)
                {
                    _callback();
                }
                _callback = null;
            }

            _timeLeft -= Time.deltaTime;
        }

        this._angle += 2;
        // The angle grows by 2 per frame, so it reaches exactly 360 after 180 frames and wraps to
        // 0.
        if (_angle == 360)
        {
            _angle = 0;
        }
        this.AnimatedSprite.transform.localRotation = Quaternion.AngleAxis(_angle, Vector3.forward);
    }
}
