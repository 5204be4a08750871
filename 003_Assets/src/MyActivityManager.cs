/*
 * Loads the lucky wheel config collection into lookup tables keyed by pos, id, day and
 * activity/award id, and reports whether the activity red point should show. Initialize must run
 * before the tables hold data; until then they are empty, not null. InitTrackDetector registers
 * DetectActivities, which combines the first-charge check with the ActivityPoint flags. The
 * serializable classes below are the record shapes in the collection, and each JsonData class
 * wraps them in a rules field.
 */
using System;
using System.Collections.Generic;
public class MyActivityManage : mySingleton<MyActivityManage>
{
    /// <summary>
    /// Keeps the tables from being filled twice; a second fill would call Dictionary.Add with keys
    /// already present and throw ArgumentException.
    /// </summary>
    bool _Initialized = false;

    public LuckyWheelConfig MyLuckWheelConfig;

    public Dictionary<int,LuckyWheelAwardConfig> AwardListConfig;

    public Dictionary<int, LuckyWheelStarConfig> StarListConfig;

    public Dictionary<int, DayLoginActivityConfig> DayLoginConfig;

    public Dictionary<int, Dictionary<int, RankActivityConfig>> RankConfig;

    public RankActivityItemData _RankActivityItemData;

    /// <summary>
    /// DetectActivities treats any true entry as a reason to show the red point.
    /// </summary>
    public List<bool>  ActivityPoint;

    public MyActivityManage()
    {
        // Tables are created empty here so reads before Initialize find empty lookups;
        // InitCommonConfig later replaces this placeholder wheel config.
        MyLuckWheelConfig = new LuckyWheelConfig();
        AwardListConfig = new Dictionary<int, LuckyWheelAwardConfig>();
        StarListConfig = new Dictionary<int, LuckyWheelStarConfig>();
        DayLoginConfig = new Dictionary<int, DayLoginActivityConfig>();
        RankConfig = new Dictionary<int, Dictionary<int, RankActivityConfig>>();

        // Three false flags, so the red point stays off until one is set.
        List<bool> tmpData = new List<bool>();
        tmpData.Add(false);
        tmpData.Add(false);
        tmpData.Add(false);
        ActivityPoint=tmpData;
    }

    public void Initialize()
    {
        if (!_Initialized)
        {
            LuckyWheelConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<LuckyWheelConfigCollection>("lucky_wheel");
            InitCommonConfig(collection);
            InitAwardConfig(collection);
            InitStarConfig(collection);
            InitDayLoginConfig(collection);
            InitRankActivityConfig(collection);
            _Initialized = true;
        }
    }

    public  void InitTrackDetector()
    {
       mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Activity, DetectActivities);
    }

    private bool DetectActivities(int param=0)
    {
        // A first-charge result of true shows the red point by itself; otherwise any true flag
        // does. Example: first charge false and flags [false, true, false] give true.
        bool isShowRedPointer = mySingleton<MyChargeManager>.Instance.DetectFirstCharge();
        if (!isShowRedPointer && ActivityPoint.Contains(true))
        {
            isShowRedPointer = true;
        }
        return isShowRedPointer;
    }

    private void InitRankActivityConfig(LuckyWheelConfigCollection collection) 
    {
        // Splits rank rewards into buckets for activity_id 1, 2 and 3, each keyed by award_id;
        // records with other activity_id values are dropped. Example: activity_id 2 with award_id
        // 5 ends up at RankConfig[2][5]. A repeated award_id within one activity throws on Add.
        Dictionary<int, RankActivityConfig> level = new Dictionary<int, RankActivityConfig>();
        Dictionary<int, RankActivityConfig> power = new Dictionary<int, RankActivityConfig>();
        Dictionary<int, RankActivityConfig> arena = new Dictionary<int, RankActivityConfig>();
        foreach (RankActivityConfig mConfig in collection.RankActivityConfig)
        {
            if (mConfig.activity_id == 1)
            {
                level.Add(mConfig.award_id, mConfig);
            }
            else if (mConfig.activity_id == 2)
            {
                power.Add(mConfig.award_id, mConfig);
            }
            else if (mConfig.activity_id == 3)
            {
                arena.Add(mConfig.award_id, mConfig);
            }
        }
        // All three keys are added even for empty buckets, so lookups of 1, 2 and 3 succeed after
        // Initialize.
        RankConfig.Add(1, level);
        RankConfig.Add(2, power);
        RankConfig.Add(3, arena);
    }

    private void InitDayLoginConfig(LuckyWheelConfigCollection collection)
    {
        foreach (DayLoginActivityConfig day_config in collection.DayLoginActivityConfig)
        {
            // Keyed by day; two records for the same day throw on Add.
            DayLoginConfig.Add(day_config.day, day_config);
        }
    }

    private void InitStarConfig(LuckyWheelConfigCollection collection) 
    {
        foreach (LuckyWheelStarConfig mStarConfig in collection.LuckyStarConfig)
        {
            // Keyed by id; a repeated id throws on Add.
            StarListConfig.Add(mStarConfig.id,mStarConfig);
        }
    }

    private void InitAwardConfig(LuckyWheelConfigCollection collection)
    {
        foreach (LuckyWheelAwardConfig mConfig in collection.LuckyAwardConfig)
        {
            // Keyed by pos; a repeated pos throws on Add.
            AwardListConfig.Add(mConfig.pos,mConfig);
        }
    }

    private void InitCommonConfig(LuckyWheelConfigCollection collection)
    {
        MyLuckWheelConfig = collection.LuckyConfig;
    }
}
[Serializable]
public class LuckyWheelConfig
{
    public int[] cost;
    public int times_limit;
    public int free_times;
}
public class LuckyWheelConfigJsonData
{
    public LuckyWheelConfig rules;
}
[Serializable]
public class LuckyWheelAwardConfig
{
    public int pos;
    public int goods_tid;
    public int goods_num;
}
public class LuckyWheelAwardConfigJsonData
{
    public List<LuckyWheelAwardConfig> rules;
}

[Serializable]
public class LuckyWheelStarConfig
{
    public int id;
    public int star;
    public int[] goods_tid;
    public int[] goods_num;
}
public class LuckyWheelStarConfigJsonData
{
    public List<LuckyWheelStarConfig> rules;
}

[Serializable]
public class DayLoginActivityConfig
{
    public int day;
    public int gold;
    public int[] goods_tid;
    public int[] goods_num;
    public int price_org;
    public int price_now;
}
public class DayLoginActivityConfigJsonData
{
    public List<DayLoginActivityConfig> rules;
}
[Serializable]
public class RankActivityConfig
{
    public int award_id;
    public int activity_id;
    public int from;
    public int to;
    public int[] goods_tid;
    public int[] goods_num;
}
public class RankActivityConfigJsonData
{
	public List<RankActivityConfig> rules;
}
