/*
 * Level-up popup that writes old and new player stats into text slots. While it is shown, the
 * popup can be reached through the static Instance, which Dispose clears.
 */
using UnityEngine;


/// <summary>
/// Plain snapshot of the stats before or after a level-up; ShowInfo takes one of each.
/// </summary>
public class LevelupInfo
{
    public int lv;
    public int energy;
    public int energy_max;
    public int hero_level;
}

public class UILevelUp : UIPopBase 
{
    /// <summary>
    /// Old-value slots use keys with the suffixes 0 to 4, one per slot, while every new-value slot
    /// shares the single key without a suffix.
    /// </summary>
    private const string OldKeyPrefix = "levelup_oldvalue_";
    private const string NewKeyPrefix = "levelup_newvalue";

    public static UILevelUp Instance;

    public TextMesh[] OldValues;
    public TextMesh[] NewValues;

    public tk2dUIItem ButtonClose;


    protected override void _Awake()
    {
        base._Awake();
        ButtonClose.OnClick += Close;
    }

    protected override void _SetShow()
    {
        base._SetShow();
        Instance = this;
    }

    public override void Dispose()
    {
        base.Dispose();
        Instance = null;
    }

    public void ShowInfo(LevelupInfo oldInfo,LevelupInfo newInfo)
    {
        // The feature for the new level goes into the fifth old-value slot, which is blanked when
        // there is none, so OldValues needs five entries and NewValues four.
        FeatureConfig config = mySingleton<MyFeatureManager>.Instance.GetFeatureConfigByLevel(newInfo.lv);

        // Each localized text is a format string whose {0} receives the value.
        OldValues[0].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(OldKeyPrefix + 0), oldInfo.lv);
        OldValues[1].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(OldKeyPrefix + 1), oldInfo.energy);
        OldValues[2].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(OldKeyPrefix + 2), oldInfo.energy_max);
        OldValues[3].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(OldKeyPrefix + 3), oldInfo.hero_level);
        if (config!=null)
        {
            OldValues[4].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(OldKeyPrefix + 4), config.desc);
        }
        else
        {
            OldValues[4].text = string.Empty;
        }

        NewValues[0].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(NewKeyPrefix), newInfo.lv);
        NewValues[1].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(NewKeyPrefix), newInfo.energy);
        NewValues[2].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(NewKeyPrefix), newInfo.energy_max);
        NewValues[3].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(NewKeyPrefix), newInfo.hero_level);
    }


}
