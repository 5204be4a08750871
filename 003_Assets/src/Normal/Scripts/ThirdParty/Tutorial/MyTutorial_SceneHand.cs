/*
 * Draws a pointing hand for targets in the scene, with the same pulsing circle and bobbing hand
 * loops as TutorialHand. Here SetPosition moves the Container at once, with no easing, and uses
 * the given collider size as is. A click on the catcher counts only if the main camera was not
 * moved and is not locked. The click is then sent to the tutorial manager as ClickUIItem.
 */
using UnityEngine;
using System;
using Holoville.HOTween;

public class TutorialSceneHand : TutorialDisplayBase
{
    public GameObject BlockScreen;
    public tk2dSprite Hand;
    public tk2dSprite Circle;
    public GameObject Container;
    public BoxCollider Collider;
    public tk2dUIItem UIItem;
    private Camera _camera;



    protected override void _Awake()
    {
        base._Awake();
        _camera = tk2dUIManager.Instance.GetUICameraForControl(gameObject);
        UIItem.OnClick += new System.Action(OnUIItemClick);
        // Overwrites the inspector value with the UIItem's collider cast to BoxCollider.
        Collider = UIItem.collider as BoxCollider;
        Hide();
    }

    private void OnUIItemClick()
    {
        // A press that ended a camera drag is not treated as a click.
        if (MainCameraControl.Instance.Moved)
            return;
        // While the camera is locked, clicks are not reported either.
        if (!MainCameraControl.Instance.Locked)
            mySingleton<MyTutorialManager>.Instance.SendAction(TutorialActionType.ClickUIItem);
    }

    protected override void _SetShow()
    {
        gameObject.SetActive(true);
    }

    protected override void _SetHide()
    {
        gameObject.SetActive(false);
    }

    protected override void _OnEnable()
    {
        base._OnEnable();
        //ANIMATION
        HOTween.Kill(Circle);
        HOTween.Kill(Hand.transform);
        Hand.transform.localPosition = Vector3.zero;
        Circle.scale = new Vector3(0.8f, 0.8f, 1f);
        // Circle scale yoyos from 0.8 to 1 and the hand bobs to (10, -10), both each second on
        // unscaled time.
        HOTween.To(Circle, 1f, new TweenParms().UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(-1, LoopType.Yoyo).Prop("scale", new Vector3(1f, 1f, 1f)).Ease(EaseType.EaseInOutSine));
        HOTween.To(Hand.transform, 1, new TweenParms().Prop("localPosition", new Vector3(10f, -10f, 0)).Loops(-1, LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Ease(EaseType.EaseInOutSine));
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        HOTween.Kill(Circle);
        HOTween.Kill(Hand.transform);
    }

    protected override void _OnDestroy()
    {
    }

    public void SetPositionFromScreenPos(Vector3 pos, Vector2 size,Quaternion rotation)
    {
        Vector3 _pos=_camera.ScreenToWorldPoint(pos);
        SetPosition(_pos, size,rotation);
    }

    public void SetPosition(Vector3 pos, Vector2 size, Quaternion rotation)
    {
        // Keeps this object's depth and places the Container directly at the point.
        pos.z = transform.position.z;
        Container.transform.position = pos;
        // Unlike TutorialHand, there is no 200×100 fallback, so a zero size gives a zero-sized
        // collider.
        Collider.size = size;

    }

    public void SetBlockScreen(bool p)
    {
        BlockScreen.SetActive(p);
    }
}
