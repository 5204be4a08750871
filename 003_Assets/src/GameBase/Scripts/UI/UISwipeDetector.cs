/*
 * Turns a press and release on a background tk2dUIItem into a swipe vector. While enabled it
 * listens to the item's OnDown and OnRelease. The press records the touch point in this object's
 * local space, and the release raises OnSwipe with the release point minus that start point.
 * Example: a press at local (0,0,0) and a release at (120,-10,0) give a swipe of (120,-10,0).
 */
using System;
using UnityEngine;

public class UISwipeDetector : MonoBehaviour
{

    public event Action<Vector3> OnSwipe;

    public tk2dUIItem backgroundUIItem;
    /// <summary>
    /// Passes through to the background item's sendMessageTarget; it reads null and ignores writes
    /// when no item is assigned.
    /// </summary>
    public GameObject SendMessageTarget
    {
        get
        {
            if (backgroundUIItem != null)
            {
                return backgroundUIItem.sendMessageTarget;
            }
            return null;
        }
        set
        {
            if (backgroundUIItem != null && backgroundUIItem.sendMessageTarget != value)
            {
                backgroundUIItem.sendMessageTarget = value;
            }
        }
    }


    void OnEnable()
    {
        if (backgroundUIItem != null)
        {
		
            backgroundUIItem.OnDown += BackgroundButtonDown;
            backgroundUIItem.OnRelease += BackgroundButtonRelease;
        }
    }

    void OnDisable()
    {
        if (backgroundUIItem != null)
        {
            backgroundUIItem.OnDown -= BackgroundButtonDown;
            backgroundUIItem.OnRelease -= BackgroundButtonRelease;
        }
        // Clearing the flags stops a press begun before disabling from producing a swipe after
        // re-enabling.
        if (isBackgroundButtonDown || isSwipeScrollingInProgress)
        {
            isBackgroundButtonDown = false;
            isSwipeScrollingInProgress = false;
        }
    }

    void BackgroundButtonDown()
    {
        swipeScrollingPressDownStartLocalPos = transform.InverseTransformPoint((CalculateClickWorldPos(backgroundUIItem)));
        isBackgroundButtonDown = true;
    }

    void BackgroundButtonRelease()
    {
        if ( isBackgroundButtonDown)
        {
            Vector3 releaseLocalPos = transform.InverseTransformPoint( (CalculateClickWorldPos(backgroundUIItem)) );
            if (OnSwipe != null)
                OnSwipe(releaseLocalPos - swipeScrollingPressDownStartLocalPos);
        }
        isBackgroundButtonDown = false;
    }

    /// <summary>
    /// Projects the touch's screen position through the UI camera for this GameObject, using the
    /// depth between the camera and the button, then pins z to the button's z.
    /// </summary>
    Vector3 CalculateClickWorldPos(tk2dUIItem btn)
    {
        Vector2 pos = btn.Touch.position;
        Camera cameraForButton = tk2dUIManager.Instance.GetUICameraForControl(this.gameObject);
        Vector3 worldPos = cameraForButton.ScreenToWorldPoint(new Vector3(pos.x, pos.y, btn.transform.position.z - cameraForButton.transform.position.z));
        worldPos.z = btn.transform.position.z;
        return worldPos;
    }

    private bool isBackgroundButtonDown = false;
    private bool isSwipeScrollingInProgress = false;

    private Vector3 swipeScrollingPressDownStartLocalPos = Vector3.zero;
    private float snapBackVelocity = 0.0f;
}
