using System;
using UnityEngine;

// Game-wide helpers: server times, UI size, per-player keys, texts, factories; and the battle / bundle enums.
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
}
