/*
 * Keeps a server clock by storing the last server timestamp together with the local realtime at
 * which it arrived, then adding the whole seconds elapsed since. Example: SetServerTime(1000) at
 * realtime 5.0 gives Time 1002 at 7.6.
 */
using UnityEngine;

public static class ServerTime
{
    public static bool Initialized;

    private static int _serverTime;
    private static float _getTime;
    public static void SetServerTime(int serverTime)
    {
        _getTime = UnityEngine.Time.realtimeSinceStartup;
        _serverTime = serverTime;
    }
    public static int Time
    {
        get
        {
            return Mathf.FloorToInt(UnityEngine.Time.realtimeSinceStartup - _getTime) + _serverTime;
        }
    }
    public static long TimeMillionSeconds
    {
        get
        {
            // Scales the same floored seconds to milliseconds, so the last three digits are always
            // zero.
            return (_serverTime + Mathf.FloorToInt(UnityEngine.Time.realtimeSinceStartup - _getTime)) * 1000L;
        }
    }
}
