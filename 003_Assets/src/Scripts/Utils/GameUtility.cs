using System.IO;
using proto;
using System;
using UnityEngine;

// Game-wide helpers: start-up (version, folders), server times, UI size, per-player keys, texts, factories; and the battle / bundle enums.
public static class GameUtility
{
    public enum BattleItem { Arrow, Baodian1, BigRelease, Boss, ChenMo, DropItem, HitItem, HpBar, Meihuo, Momian, SkillRelease, Wumian, Yun }

    public enum AssetBundleType { Unit, Effect, Stage, Sound, Update }

    public enum DamageType { Damage, Crit, Dodge, Heal, AddOrSubMp }

    public const int MAX_ROLE_LEVEL = 100;

    private static readonly DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    // Local time of a server time stamp (seconds since 1970 UTC).
    public static DateTime GetDateTime(int unixTime)
    {
        return _epoch.AddSeconds(unixTime).ToLocalTime();
    }

    // The UI camera's view in UI units: 640 high, as wide as the screen's aspect.
    public static Vector2 GetUIAdaptResolution(GameObject go)
    {
        Vector2 screen = tk2dUIManager.Instance.GetUICameraForControl(go).GetComponent<tk2dCamera>().TargetResolution;
        return new Vector2(640f * screen.x / screen.y, 640f);
    }

    // A PlayerPrefs key kept apart for each server and player.
    public static string GetPlayerIdentifier(string key)
    {
        return mySingleton<UserInfo>.Instance.server_id + "_" + mySingleton<PlayerInfo>.Instance.id + "_" + key;
    }

    // The skill's text (the level's tips, else the skill's desc) drawn in the given colour (tk2d inline style).
    public static string GetSkillDesc(HeroInfo hero, SkillLvConfigInfo skill, string color)
    {
        return "^C" + color + (string.IsNullOrEmpty(skill.tips) ? skill.config.desc : skill.tips);
    }

    public static string GetNormalLoadingDesc()
    {
        return mySingleton<MyLanguageManager>.Instance.GetRandomText("loaddesc_main");
    }

    public static string GetBattleLoadingDesc()
    {
        return mySingleton<MyLanguageManager>.Instance.GetRandomText("loaddesc_battle");
    }

    public static string GetMoneyTypeDesc(MoneyType type)
    {
        return mySingleton<MyLanguageManager>.Instance.GetSysText("money_type_" + (int)type);
    }

    // A list written in the config tables as "1|2|3", "{1,2,3}" or "[1,2,3]" as a JSON array.
    public static string ReplaceJSONArray(string text)
    {
        text = text.Trim().Replace('{', '[').Replace('}', ']').Replace('|', ',').Replace(';', ',');
        return text.StartsWith("[") ? text : "[" + text + "]";
    }

    // The factory (UIFactory, GameFactory) on the object tagged with its name.
    public static AbstractFactory GetFactory(string name)
    {
        GameObject go = GameObject.FindGameObjectWithTag(name);
        return go != null ? go.GetComponent<AbstractFactory>() : null;
    }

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
