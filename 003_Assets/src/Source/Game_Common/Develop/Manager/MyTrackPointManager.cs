/*
 * Shows or hides indicator objects grouped by type. Other managers register detector delegates per
 * type, and each TrackPoint registers itself when it is created. A registration or EnqueueType
 * call queues its type once and schedules a refresh five update ticks later. The refresh runs
 * Detect on every live point of each queued type and then raises OnTrackDetect for that type.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class MyTrackPointManager : mySingleton<MyTrackPointManager>
{
    public event Action<TrackPointType> OnTrackDetect;

    private Dictionary<TrackPointType, HashSet<TrackPoint.TrackDetector>> _detectors = new Dictionary<TrackPointType, HashSet<TrackPoint.TrackDetector>>(); 
    private Dictionary<TrackPointType, LinkedList<ITrackPoint>> _points = new Dictionary<TrackPointType, LinkedList<ITrackPoint>>();
    private Queue<TrackPointType> _typeQueue = new Queue<TrackPointType>();

    private int _delayTimes;

    public MyTrackPointManager()
    {
    }

    public override void InitInstance()
    {
        base.InitInstance();
        // Every enum value gets an empty list and an empty set before the other managers are asked
        // to register detectors, because RegisterDetector and RegisterTrackPoint index the
        // dictionaries directly and need the key to exist.
        int[] types = Enum.GetValues(typeof(TrackPointType)) as int[];
        foreach (int type in types)
        {
            TrackPointType t = (TrackPointType)Enum.ToObject(typeof(TrackPointType), type);
            _points[t] = new LinkedList<ITrackPoint>();
            _detectors[t] = new HashSet<TrackPoint.TrackDetector>();
        }

        mySingleton<MyTaskManager>.Instance.InitTrackDetector();
        mySingleton<MyTodolistManager>.Instance.InitTrackDetector();
        mySingleton<MySignManager>.Instance.InitTrackDetector();
        MyGoodsManager.Instance.InitTrackDetector();
        mySingleton<MyHeroManager>.Instance.InitTrackDetector();
        mySingleton<MyChargeManager>.Instance.InitTrackDetector();
        mySingleton<MyMailManager>.Instance.InitTrackDetector();
        mySingleton<MyChestManager>.Instance.InitTrackDetectors();
        mySingleton<MyArenaManager>.Instance.InitTrackDetectors();
        mySingleton<MyGuildManage>.Instance.InitTrackDetectors();
        mySingleton<MyChatManager>.Instance.InitTrackDetectors();
        mySingleton<MyActivityManage>.Instance.InitTrackDetector();
    }

    public void RegisterDetector(TrackPointType type, TrackPoint.TrackDetector detector)
    {
        // Kept in a set, so the same delegate added twice is stored once.
        _detectors[type].Add(detector);
        EnqueueType(type);
    }

    public HashSet<TrackPoint.TrackDetector> GetDetector(TrackPointType type)
    {
        HashSet<TrackPoint.TrackDetector> result = null;
        _detectors.TryGetValue(type, out result);
        return result;
    }

    public void EnqueueType(TrackPointType type)
    {
        // A type already waiting is not queued again, so several changes in a row lead to one
        // detection pass for it.
        if (_typeQueue.Contains(type))
        {
            return;
        }
        _typeQueue.Enqueue(type);
        DelayRefresh();
    }

    public void RegisterTrackPoint(ITrackPoint trackPoint)
    {
        _points[trackPoint.TrackType].AddLast(trackPoint);
        EnqueueType(trackPoint.TrackType); 
    }

    public void DelayRefresh()
    {
        // Each call restarts the five-tick countdown.
        _delayTimes = 5;
        MySystemManager.Instance.UpdateSignal.Connect(DoRefresh);
    }

    void DoRefresh(params object[] parameters)
    {
        // The countdown is decremented before the config check, so once it runs out the refresh
        // happens on the first tick after all configs are loaded.
        if (--_delayTimes > 0)
        {
            return;
        }
        if (!mySingleton<MyConfigManager>.Instance.AllInitialized)
        {
            return;
        }

        MySystemManager.Instance.UpdateSignal.Disconnect(DoRefresh);
        while (_typeQueue.Count > 0)
        {
            var type = _typeQueue.Dequeue();
            var points = _points[type];
            var first = points.First;
            LinkedListNode<ITrackPoint> next = null;
            for (; first != null; first = next)
            {
                // The next node is saved before a disposed point is removed, so the walk can go on
                // past the removed node.
                next = first.Next;
                var value = first.Value;
                if (value.Disposed)
                {
                    points.Remove(first);
                    continue;
                }
     
                value.Detect();
            }

            if (OnTrackDetect != null)
            {
                OnTrackDetect(type);                
            }
        }
    }

    public void Refresh()
    {
        DoRefresh();
    }
}


public class TrackPoint : ITrackPoint
{
    /// <summary>
    /// A detector returns true when its condition holds for the given parameter.
    /// </summary>
    public delegate bool TrackDetector(int param = 0);
    public TrackPointType Type;
    public GameObject Display;
    public HashSet<TrackDetector> Detector;
    public event Action<TrackPoint> OnChange;

    public int Param;

    private bool _show;
    private bool _disposed;

    public TrackPoint(TrackPointType type, GameObject display)
    {
        Type = type;
        Display = display;
        // Holds the manager's live set, so detectors registered later are seen; if the set was not
        // found yet, Detect looks it up again.
        Detector = mySingleton<MyTrackPointManager>.Instance.GetDetector(Type);
        mySingleton<MyTrackPointManager>.Instance.RegisterTrackPoint(this);
    }

    public void Detect()
    {
        if (Detector == null)
        {
            Detector = mySingleton<MyTrackPointManager>.Instance.GetDetector(Type);
        }
        
        bool sucess = false;
        if (Detector != null)
        {
            // Stops at the first detector that returns true; the point is shown if any detector
            // does and hidden otherwise.
            foreach (var handle in Detector)
            {
                if (handle(Param))
                {
                    sucess = true;
                    break;
                }
            }
        }
     
        _show = sucess;
        if (Display != null)
        {
            Display.SetActive(_show);
        }
        if (OnChange != null)
        {
            OnChange(this);
        }
    }

    public void Dispose()
    {
        _disposed = true;
    }

    public bool Disposed
    {
        get
        {
            // A destroyed or missing display object marks the point disposed, so the manager drops
            // it the next time its type is refreshed.
            if (Display == null)
            {
                Dispose();
            }
            return _disposed; 
        }
    }

    public TrackPointType TrackType
    {
        get { return Type; }
    }


    public bool Activated
    {
        get { return _show; }
    }
}
