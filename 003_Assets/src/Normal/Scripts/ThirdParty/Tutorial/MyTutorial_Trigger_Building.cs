/*
 * A tutorial trigger for an item seen through one camera while the hand is drawn by another UI
 * camera. ApplyDisplay takes a bubble, set to the left side, and a TutorialSceneHand. Applying the
 * hand and every UpdateTrigger call run SetHand. On its first successful pass, SetHand removes all
 * open UI. It then maps the item collider's centre from the item camera to screen space and back
 * to world through the hand's camera. Any exception finishes the trigger.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;


public class TutorialTrigger_Building : ITutorialTrigger
{
    public tk2dUIItem UIItem;
    private TutorialSceneHand _hand;
    private TutorialBubble _bubble;
    private BoxCollider _collider;
    private Camera _uicamera;
    private Camera _itemCamera;
    /// <summary>
    /// Becomes true once the open UI has been removed, so RemoveAll runs only one time.
    /// </summary>
    private bool _activated = false;

    public void ActiveTrigger()
    {
        try
        {
            // With no UIItem the access throws, and the trigger is finished right away.
            _collider = UIItem.collider as BoxCollider;
        }
        catch (System.Exception)
        {
            mySingleton<MyTutorialManager>.Instance.FinishTrigger(this);
        }
    }

    public void DeactiveTrigger()
    {
    }

    public TutorialTriggerConfig TriggerConfig
    {
        get;
        set;
    }

    public void Dispose()
    {
    }

    private void SetHand()
    {
        try 
        {
            if (_activated == false)
            {
                // While a UILevelUp instance exists, nothing is shown and the next update tries
                // again.
                if (UILevelUp.Instance != null)
                {
                    return;
                }
                mySingleton<MyUIManager>.Instance.UI_Control.RemoveAll();
                _activated = true;
            }

            if (_hand != null)
            {
                if (_hand.IsShow == false)
                {
                    _hand.Show();
                }
                // TransformPoint applies the collider's scale and rotation to its local centre.
                // The world-to-screen-to-world step accounts for the item and the hand using
                // different cameras.
                Vector3 pos = _collider.transform.TransformPoint(_collider.center);
                pos=_uicamera.ScreenToWorldPoint(_itemCamera.WorldToScreenPoint(pos));
                _hand.SetPosition(pos, _collider.size, _collider.transform.rotation);
            }
            if (_bubble != null)
            {
                if (_bubble.IsShow == false)
                {
                    _bubble.Show();
                }
            }
        }
        catch (System.Exception)
        {
            mySingleton<MyTutorialManager>.Instance.FinishTrigger(this);
        }
    }

    public void ApplyDisplay(TutorialDisplayBase display)
    {

        if (display.DisplayType == TutorialDisplayType.ui_Bubble)
        {
            _bubble = display as TutorialBubble;
            _bubble.SetContent(TriggerConfig.bubble);
            _bubble.SetDirection(TutorialBubble.Direction.Left);
        }
        else if (display.DisplayType == TutorialDisplayType.ui_Hand)
        {
            _hand = display as TutorialSceneHand;
            _uicamera=tk2dUIManager.Instance.GetUICameraForControl(_hand.gameObject);
            _itemCamera=tk2dUIManager.Instance.GetUICameraForControl(UIItem.gameObject);
            // Any non-zero lock_screen turns the screen blocker on.
            _hand.SetBlockScreen(TriggerConfig.lock_screen == 0 ? false : true);
            // The hand starts hidden, and SetHand shows it if the level-up check lets it through.
            _hand.Hide();
            SetHand();
        }
    }

    public void UpdateTrigger()
    {
        SetHand();
    }

    public bool Execute()
    {
        // A disabled item is not clicked, and false is returned.
        if (UIItem.enabled == true)
        {
            UIItem.SimulateClick();
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool Valid(TutorialActionType action)
    {
        // Every action type is accepted.
        return true;
    }
}
