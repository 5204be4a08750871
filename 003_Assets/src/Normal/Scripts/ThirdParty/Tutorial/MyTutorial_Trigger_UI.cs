/*
 * Points a TutorialHand and TutorialBubble at a tk2dUIItem. ActiveTrigger caches the item's camera
 * and BoxCollider. ApplyDisplay stores whichever display it receives, and ApplyDisplay and every
 * UpdateTrigger call run SetHand. SetHand places and shows the displays, picks the bubble's side
 * once, and finishes the trigger on an exception or when the item becomes disabled after
 * activation. Dispose asks the manager to check tutorials again.
 */
using UnityEngine;

public class TutorialTrigger_UI : ITutorialTrigger
{
    private TutorialHand _hand;
    private TutorialBubble _bubble;
    private BoxCollider _collider;
    private tk2dUIItem _uiitem;
    private Camera _camera;
    bool _activated = false;
    /// <summary>
    /// With _positionSetted, this keeps the bubble side from being chosen until the hand has a
    /// position, and then only once.
    /// </summary>
    bool _directionSetted = false;
    bool _positionSetted = false;

    public tk2dUIItem UIItem
    {
        set
        {
            // The handler is moved off the old item before the new one is stored, so reassigning
            // leaves no old subscription; assigning null just unsubscribes.
            if (_uiitem != null)
            {
                _uiitem.OnClick -= OnUIItemClick;
                _uiitem = null;
            }

            _uiitem = value;
            if (_uiitem != null)
            {
                _uiitem.OnClick += OnUIItemClick;
            }
        }
        get { return _uiitem; }
    }

    private void OnUIItemClick()
    {
    }

    public void ActiveTrigger()
    {
        try
        {
            // Without an item nothing is cached, and SetHand then shows only the bubble.
            if (UIItem != null)
            {
                _camera = tk2dUIManager.Instance.GetUICameraForControl(UIItem.gameObject);
                // The cast yields null for a non-box collider; SetHand then throws when reading
                // it, which finishes the trigger.
                _collider = UIItem.collider as BoxCollider;
            }
        }
        catch (System.Exception _e)
        {
            myDebug.Log(_e.Message);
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
        mySingleton<MyTutorialManager>.Instance.CheckTutorials();
    }

    private void SetHand()
    {
        try 
        {
            if (UIItem == null)
            {
                if (_bubble != null && _bubble.IsShow == false)
                {
                    _bubble.Show();
                }
                return;
            }

            // While the item is inactive in the hierarchy nothing changes and the next update
            // retries.
            if (!UIItem.gameObject.activeInHierarchy)
                return;
            // From the second pass on, a disabled item finishes the trigger; this call still
            // carries on through the rest of the method.
            if (_activated == true && UIItem.enabled == false)
            {
                mySingleton<MyTutorialManager>.Instance.FinishTrigger(this);
            }
            // After the return above only a disabled item reaches these hides, and only when
            // lock_screen is non-zero.
            if (_activated == true && TriggerConfig.lock_screen!=0)
            {
                if (UIItem.gameObject.activeInHierarchy == false || UIItem.enabled == false)
                {
                    if (_hand != null)
                    {
                        _hand.Hide();
                    }
                    if (_bubble != null)
                    {
                        _bubble.Hide();
                    }
                    return;
                }
            }
            if (_hand != null)
            {

                // The collider centre is added as a world offset, without the transform's scale or
                // rotation.
                Vector3 _pos=_collider.transform.position+_collider.center;

                _hand.SetPosition(_pos, _collider.size, _collider.transform.rotation);
                if (_hand.IsShow == false)
                {
                    _hand.Show();
                }
                _positionSetted = true;
            }

            if (_bubble != null)
            {
                if (_bubble.IsShow == false)
                {
                    _bubble.Show();
                }

            }

            if (_directionSetted == false && _positionSetted)
            {
                if (_bubble != null && _hand != null)
                {
                    _directionSetted = true;
                    // A target local x above -100 puts the bubble on the left, otherwise on the
                    // right. For example, 50 gives Left and -300 gives Right.
                    _bubble.SetDirection(_hand.TargetLocalPosition.x > -100 ? TutorialBubble.Direction.Left : TutorialBubble.Direction.Right);
                }
            }
			
			// Set after the first full pass, so the disabled-item check above applies only from
			// the next call.
			_activated=true;
        }
        catch (System.Exception _e)
        {
            Debug.LogError(_e.Message);
            mySingleton<MyTutorialManager>.Instance.FinishTrigger(this);
        }
    }

    public void ApplyDisplay(TutorialDisplayBase display)
    {
        if (display.DisplayType == TutorialDisplayType.ui_Hand)
        {
            _hand = display as TutorialHand;
            _hand.SetBlockScreen(TriggerConfig.lock_screen == 0 ? false : true);
            // Kept hidden until SetHand below has placed it on the item.
            _hand.Hide();
        }
        else if (display.DisplayType == TutorialDisplayType.ui_Bubble)
        {
            _bubble = display as TutorialBubble;
            _bubble.SetContent(TriggerConfig.bubble);
        }
        SetHand();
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
