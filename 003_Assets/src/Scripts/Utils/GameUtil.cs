using System.IO;
using UnityEngine;
using proto;

// Start-up and battle helpers (the launcher's version and folder set-up, unit facing, arrow paths, timers).
public static class GameUtil
{
    // The patches downloaded before (PreloadingUpdateTask saves "Version") raise the installed version.
    public static void LastVersion()
    {
        string saved = null;
        if (SaveConfig.Get("Version", ref saved) && CompareVersion(saved, GameInfo.Version) > 0)
        {
            GameInfo.Version = saved;
        }
    }

    private static int CompareVersion(string a, string b)
    {
        string[] x = a.Split('.');
        string[] y = b.Split('.');
        for (int i = 0; i < x.Length && i < y.Length; i++)
        {
            int c = int.Parse(x[i]).CompareTo(int.Parse(y[i]));
            if (c != 0)
            {
                return c;
            }
        }
        return x.Length.CompareTo(y.Length);
    }

    public static void InitPersistentFolder()
    {
        Directory.CreateDirectory(NativePath.PersistentResPath);
    }

    public static p_hero CloneOf(p_hero hero)
    {
        return (p_hero)mySingleton<MyNetManager>.Instance.serizlizer.DeepClone(hero);
    }

    // Facing of a unit moving from start to end: 1 right, -1 left; group 1 faces right when it does not move sideways.
    public static int GetDir(Vector3 start, Vector3 end, int group)
    {
        if (end.x > start.x)
        {
            return 1;
        }
        if (end.x < start.x)
        {
            return -1;
        }
        return group == 1 ? 1 : -1;
    }

    // The point where the line from start through end reaches x = endX.
    public static Vector3 GetNewPoint(Vector3 start, Vector3 end, float endX)
    {
        if (Mathf.Approximately(end.x, start.x))
        {
            return new Vector3(endX, end.y, end.z);
        }
        return start + (end - start) * ((endX - start.x) / (end.x - start.x));
    }

    public static string GetTimerFormat(int seconds)
    {
        return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
    }
}
