/*
 * Shows a running countdown or count-up in a text mesh, driven by a Stopwatch read each frame. A
 * Start call sets the start value and the span to run; Update draws the current value and, once
 * the span has elapsed, stops, drops the stopwatch and calls the optional callback once. Stop and
 * Resume pause and continue the same stopwatch, and Reset zeroes it.
 */
using System;
using System.Diagnostics;
using UnityEngine;

public class UITimerCounter : MonoBehaviour {
    /// <summary>
    /// Receives the time to show and the Format string; when none is set, FormatTime installs
    /// DefaultFormater on first use.
    /// </summary>
    public delegate string TimerFormater( TimeSpan timeSpan, string format);
    public TimerFormater Formater{
        get;
        set;
    }

    enum TimerCounterType {
        CountDown,
        CountUp
    };

    public tk2dTextMesh ToolkitTextMesh;
    public TextMesh NativeTextMesh;

    public string Format = "{0:D2}:{1:D2}:{2:D2}";

    private Stopwatch _stopWatch;
    private TimeSpan _spanTime;
    private TimeSpan _startTime;
    private bool _running;

    private TimerCounterType _counterType;

    private Action<object> _callback;
    private object _callbackParam;
    
    void Awake()
    {
        // Keeps Update from running until a Start call enables the component.
        if(!_running)
        {
            enabled = false;
        }
    }

    void Update ()
    {
        if(!_running)
        {
            return;
        }

        TimeSpan time = _stopWatch.Elapsed;
        // Elapsed time is clamped to the span so the shown value never passes the end value, while
        // the completion check below compares the unclamped elapsed time.
        if(time > _spanTime)
        {
            time = _spanTime;
        }
        if(_counterType == TimerCounterType.CountDown)
        {
            TimeSpan leftTime = _startTime.Subtract(time);
            SetCounterDesc(FormatTime(leftTime, Format));
        } else if(_counterType == TimerCounterType.CountUp)
        {
            TimeSpan leftTime = _startTime.Add(time);
            SetCounterDesc(FormatTime(leftTime, Format));
        }
        
        
        if ( _spanTime.CompareTo(_stopWatch.Elapsed) <= 0)
        {
            Stop();
            _stopWatch.Stop();
            _stopWatch = null;
            if(_callback != null)
            {
                _callback(_callbackParam);
            }
            
        }
    }

    private void SetCounterDesc(string desc)
    {
        if (NativeTextMesh != null)
        {
            NativeTextMesh.text = desc;
        }
        else if (ToolkitTextMesh != null)
        {
            ToolkitTextMesh.text = desc;
        }
    }

    private string FormatTime(TimeSpan timeSpan, string format)
    {
        if (Formater == null)
        {
            Formater = new TimerFormater(DefaultFormater);
        }
        return Formater(timeSpan, format);
    }

    public void StartCountDown(int start, int end, Action<object> callback, object param = null)
    {
        if(start <= end)
        {
            return;
        }
        // The start is raised by one second: for start 10 and end 0 the text first reads 00:00:11,
        // then 00:00:10 during the first second, and shows 00:00:00 during the final second of the
        // 11 second span, after which the callback fires.
        start += 1;
        _counterType = TimerCounterType.CountDown;
        _running = true;
        _stopWatch = Stopwatch.StartNew();
        _stopWatch.Start();
        _startTime = TimeSpan.FromSeconds(start);
        _spanTime = TimeSpan.FromSeconds(start - end);
        enabled = true;
        SetCounterDesc(FormatTime(_startTime, Format));
        _callback = callback;
        _callbackParam = param;
    }

    public void StartCountDown(int start, int end = 0)
    {
        StartCountDown(start, end, null, null);
    }

    public void StartCountUp(int start, int end, Action<object> callback, object param = null)
    {
        if(start >= end)
        {
            return;
        }
        _counterType = TimerCounterType.CountUp;
        _running = true;
        _stopWatch = Stopwatch.StartNew();
        _stopWatch.Start();
        _startTime = TimeSpan.FromSeconds(start);
        // For start 5 and end 65 the span is 60 seconds and the text runs from 00:00:05 to
        // 00:01:05.
        _spanTime = TimeSpan.FromSeconds(end - start);
        enabled = true;
        SetCounterDesc(FormatTime(_startTime, Format));
        _callback = callback;
        _callbackParam = param;
    }

    public void StartCountUp(int start, int end)
    {
        StartCountUp(start, end, null, null);
    }

    public void Resume()
    {
        // After completion the stopwatch is null, so Resume does nothing until a new Start call.
        if(_stopWatch != null) {
            _running = true;
            _stopWatch.Start();
            enabled = true;
        }
    }
    public void Stop()
    {
        if (_stopWatch != null)
        {
            _running = false;
            _stopWatch.Stop();
            enabled = false;
        }
    }
    
    public void Reset()
    {
        if (_stopWatch != null)
        {
            _running = false;
            _stopWatch.Reset();
            enabled = false;
        }
    }

    private string DefaultFormater( TimeSpan timeSpan, string format)
    {
        // Days are folded into the hour field, so 1 day 2 hours shows 26 hours; Format receives
        // hours, minutes and seconds as arguments 0, 1 and 2.
        int allhour = timeSpan.Days * 24 + timeSpan.Hours;
		string ret = string.Format (format, allhour, timeSpan.Minutes, timeSpan.Seconds);
        return ret;
    }
}
