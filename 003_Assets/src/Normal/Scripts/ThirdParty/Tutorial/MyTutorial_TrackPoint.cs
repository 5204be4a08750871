/*
 * Lazily creates one TrackPoint for this GameObject and its Type. If the point has no Display,
 * this GameObject becomes it, starting hidden. Detect runs again on Awake and on every OnEnable.
 * OnDestroy disposes the point.
 */
using UnityEngine;

public class TrackPointBase:MonoBehaviour
{
    public TrackPointType Type;
    private TrackPoint _point;

    
    void Awake()
    {
        if (GetTrackPoint().Display == null)
        {
            GetTrackPoint().Display = this.gameObject;
            GetTrackPoint().Display.SetActive(false);
        }
        GetTrackPoint().Detect();
    }
    void OnEnable()
    {
        if (GetTrackPoint().Display == null)
        {
            GetTrackPoint().Display = this.gameObject;
            GetTrackPoint().Display.SetActive(false);
        }
        GetTrackPoint().Detect();
    }

    public TrackPoint GetTrackPoint()
    {
        if (_point == null)
        {
            // Detect also runs right after creation, so the first GetTrackPoint call inside Awake
            // detects twice in a row.
            _point = new TrackPoint(Type,gameObject);
            _point.Detect();
        }
        return _point;
    }

    void OnDestroy()
    {
        _point.Dispose();
        // Clearing the field means a later GetTrackPoint call would build a new point.
        _point = null;
    }
}
