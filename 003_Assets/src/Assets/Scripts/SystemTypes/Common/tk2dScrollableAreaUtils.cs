/*
 * Once at awake, adds Offset to the scroll area's visible length when the control's UI camera
 * targets exactly 960 by 640, then removes itself.
 */
using UnityEngine;

public class tk2dScrollableAreaUtils : MonoBehaviour
{
	
	public tk2dUIScrollableArea ScrollableArea;
    public float Offset = -88.0f;

    void Awake()
    {
        tk2dCamera camera = tk2dUIManager.Instance.GetUICameraForControl(gameObject).GetComponent<tk2dCamera>();
        if (camera.TargetResolution.x == 960 && camera.TargetResolution.y == 640)
        {
            ScrollableArea.VisibleAreaLength += Offset;
        }
        Destroy(this);
    }
}
