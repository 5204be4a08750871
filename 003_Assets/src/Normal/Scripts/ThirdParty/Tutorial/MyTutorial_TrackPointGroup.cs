/*
 * Shows one shared Display while at least one of its TrackPointBase items has an activated point.
 * Start caches the points and subscribes Refresh to each point's OnChange. OnDestroy unsubscribes
 * from those cached points.
 */
using UnityEngine;

public class TrackPointGroup : MonoBehaviour
{
    public TrackPointBase[] Items;
    public GameObject Display;
    private TrackPoint[] _points;
    // Use this for initialization
    void Start()
    {
        Display.SetActive(false);
        _points = new TrackPoint[Items.Length];
        int index = 0;
        foreach (var item in Items)
        {
            _points[index++] = item.GetTrackPoint();
            // Each call returns the same cached point as the line above, so the handler is
            // attached to the stored instance.
            item.GetTrackPoint().OnChange += Refresh;
        }
        Refresh();

    }

    void OnEnable()
    {
        // On the first enable this runs before Start and reads the items directly.
        Refresh();
    }

    void Refresh(TrackPoint item=null)
    {
        bool _activated = false;
        // An activated changed item settles the result at once. Otherwise every item is scanned,
        // so if A turns off while B is on, Display stays shown.
        if (item != null && item.Activated)
        {
            _activated = true;
        }else
        {
            foreach (var _item in Items)
            {
                if (_item.GetTrackPoint().Activated == true)
                {
                    _activated = true;
                }
            }
        }
        Display.SetActive(_activated);
    }

    void OnDestroy()
    {
        // If Start never ran, nothing was subscribed.
        if (_points == null)
            return;
        foreach (var _item in _points)
        {
            _item.OnChange -= Refresh;
        }
    }
}
