/*
 * Holds guild war configuration, schedule timing, the round-one cooldown, buffs and cached fight
 * attributes as a singleton. Initialize reads the "guild_war" collection once into lookup tables
 * and registers GetMonsterAttr for round-two challenge battles. GetInitInfo asks the server for
 * the player's hero attributes and registers GetHeroAttr, and SetHeroAttrs and SetMonsterAttrs
 * fill the caches those delegates read. Schedule entries are found by uid and matched against
 * WarState stage ids, and SetGuildWarBuff applies the buff ids set on this manager to a fighter's
 * stats through AddGuildWarBuff.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using proto;

public class MyGuildWarManage : mySingleton<MyGuildWarManage>
{
    #region Initialize;
    private bool _Initialized = false;
    /// <summary>
    /// Schedule entries keyed by uid and, in the next table, by stage_id; both tables use Add, so a
    /// duplicate uid or stage_id in the config throws while loading.
    /// </summary>
    public readonly Dictionary<int, GuildWarScheduleCommonConfig> scheduleList = new Dictionary<int, GuildWarScheduleCommonConfig>();
    public readonly Dictionary<int, GuildWarScheduleCommonConfig> scheduleByStateIdList = new Dictionary<int, GuildWarScheduleCommonConfig>();
    public GuildWarCommonConfig guildwarCommonConfig = new GuildWarCommonConfig();
    public readonly Dictionary<int, GuildWarBuffCommonConfig> buffList = new Dictionary<int, GuildWarBuffCommonConfig>();
    public readonly List<GuildWarAwardCommonConfig> awardList = new List<GuildWarAwardCommonConfig>();
    public readonly Dictionary<int, GuildWarDefendCommonConfig> defendMap = new Dictionary<int, GuildWarDefendCommonConfig>();
    public Dictionary<int, List<int>> Defend_Have_buff = new Dictionary<int, List<int>>();

    private List<int> warState;
    public int time;
    public int seed;
    public int pos;
    /// <summary>
    /// A buff id of 0 means no buff; buff_id and buff_id2 apply to every group except 1, and
    /// buff_id_attack applies to group 1.
    /// </summary>
    public int buff_id = 0;
    public int buff_id2 = 0;
    public int buff_id_attack = 0;
    private int defend_id;
    private int defend_type;
    private int _award_id = 0;
    /// <summary>
    /// Attributes keyed by hero_id, filled from server lists; a lookup of an id that is not present
    /// returns null.
    /// </summary>
    private readonly Dictionary<int, proto.p_hero_attr> _heroAttrs = new Dictionary<int, proto.p_hero_attr>();
    private readonly Dictionary<int, proto.p_hero_attr> _monsterAttrs = new Dictionary<int, proto.p_hero_attr>();

    private List<int> unClickGuild = new List<int>();
    private List<proto.t_guild_war_guess_one> guessList = new List<proto.t_guild_war_guess_one>();
    public List<proto.t_guild_war_agenda_one> agenda_list;
    public List<proto.p_hero> DefendList = new List<proto.p_hero>();
    #endregion;

    #region properties;
    public List<proto.t_guild_war_guess_one> GuessList
    {
        get { return guessList; }
        // The setter empties UnClickGuild and the current guess list in place before replacing it,
        // so any holder of the old list sees it cleared.
        set { Guess_Dispose();guessList = value; }
    }
    public List<int> UnClickGuild
    {
        get { return unClickGuild; }
        set { unClickGuild = value; }
    }
    public int Award_id
    {
        get { return _award_id; }
        set { _award_id = value; }
    }
    public int Defend_type
    {
        get { return defend_type; }
        set { defend_type = value; }
    }
    public int Defend_id
    {
        get { return defend_id; }
        set { defend_id = value; }
    }
    public bool IsDefend = false;
    /// <summary>
    /// Server time of the last round-one challenge; it stays 0 until SetTime is called, so
    /// getRound1CD compares against time 0 until then.
    /// </summary>
    private int lastRound1ChallengeTime = 0;
    private bool isRound1Challenge = false;
    public bool IsRound1Challenge
    {
        get { return isRound1Challenge; }
        set { isRound1Challenge = value; }
    }
    public List<int> WarState
    {
        get { return warState; }
        set { warState = value; }
    }
    #endregion;

    #region Method;
    public void Initialize()
    {
        // Runs once; the flag is set before the config is read.
        if (_Initialized == false)
        {
            _Initialized = true;

            GuildWarConfigCollection guildwarConfigCollection = mySingleton<MyConfigManager>.Instance.GetCollection<GuildWarConfigCollection>("guild_war");
            this.InitScheduleCommonConfig(guildwarConfigCollection);
            this.InitCommonConfig(guildwarConfigCollection);
            this.InitBuffConfig(guildwarConfigCollection);
            this.InitAwardConfig(guildwarConfigCollection);
            this.InitDefendConfig(guildwarConfigCollection);
       

            // Round-two challenge battles fetch monster attributes from this manager's cache
            // through GetMonsterAttr.
            mySingleton<MyHeroManager>.Instance.RegMonsterAttrDelegate(BattleType.GuildWarRound2Challenge, this.GetMonsterAttr);


            }
    }

    private void InitDefendConfig(GuildWarConfigCollection collection)
    {
        List<GuildWarDefendCommonConfig> list = collection.DefendCommonConfig;
        foreach (GuildWarDefendCommonConfig config in list)
        {
            defendMap.Add(config.id, config);
        }
    }
    private void InitAwardConfig(GuildWarConfigCollection collection)
    {
        List<GuildWarAwardCommonConfig> list = collection.AwardCommonConfig;
        foreach (GuildWarAwardCommonConfig config in list)
        {
            awardList.Add( config);
        }
    }
    /// <summary>
    /// Requests the hero attributes from the server and registers the hero lookup; until
    /// SetHeroAttrs receives the reply, GetHeroAttr returns null.
    /// </summary>
    public void GetInitInfo()
    {
        mySingleton<MyNetManager>.Instance.guildwarcontroller.GetMyHeroAttr();
        mySingleton<MyHeroManager>.Instance.RegHeroAttrDelegate(BattleType.GuildWarRound2Challenge, this.GetHeroAttr);
    }
    private proto.p_hero_attr GetHeroAttr(int id)
    {
        proto.p_hero_attr attr = null;
        _heroAttrs.TryGetValue(id, out attr);
        return attr;
    }
    /// <summary>
    /// An entry with the same hero_id overwrites the earlier one; ids absent from the list keep
    /// their old values.
    /// </summary>
    public void SetHeroAttrs(List<proto.p_hero_attr> list)
    {
        foreach (proto.p_hero_attr attr in list)
        {
            _heroAttrs[attr.hero_id] = attr;
        
        }
    }
    public void SetMonsterAttrs(List<proto.p_hero_attr> list)
    {
        foreach (proto.p_hero_attr attr in list)
        {
            _monsterAttrs[attr.hero_id] = attr;

        }
    }
    private proto.p_hero_attr GetMonsterAttr(int id)
    {
        proto.p_hero_attr attr = null;
        _monsterAttrs.TryGetValue(id, out attr);
        return attr;
    }
    private void InitBuffConfig(GuildWarConfigCollection collection)
    {
        List<GuildWarBuffCommonConfig> list = collection.BuffCommonConfig;
        foreach (GuildWarBuffCommonConfig config in list)
        {
            buffList.Add(config.id, config);
        }
    }
    private void InitCommonConfig(GuildWarConfigCollection collection)
    {
        guildwarCommonConfig = collection.GuildWarCommonConfig;

    }
    private void InitScheduleCommonConfig(GuildWarConfigCollection collection)
    {
        List<GuildWarScheduleCommonConfig> list = collection.ScheduleCommonConfig;
        foreach (GuildWarScheduleCommonConfig config in list)
        {
            scheduleList.Add(config.uid, config);
            scheduleByStateIdList.Add(config.stage_id, config);
        }
    }
    /// <summary>
    /// True when WarState contains the stage_id of schedule uid; throws if uid is not in the
    /// schedule or if WarState has not been set.
    /// </summary>
    public bool ExistsState(int uid)
    {
        return warState.Exists(x => x == scheduleList[uid].stage_id);
    }
    /// <summary>
    /// Seconds from now until the next end_week at end_time. Weeks are taken mod 7, so 7 is Sunday,
    /// matching DayOfWeek. Example: on Wednesday (3) with end_week 7, add is 0 - 3 = -3, wrapped to
    /// 4, so the target is Sunday. With end_week 3 and end_time already past, add is 0 and the
    /// result is negative.
    /// </summary>
    public int GetNowToEndTime(int uid)
    {
        int add = scheduleList[uid].end_week % 7 - Convert.ToInt32(GameUtility.GetDateTime(ServerTime.Time).DayOfWeek);
        if (add < 0)
        {
            add = add + 7;
        }
        string str = scheduleList[uid].end_time;
        // end_time is appended to the target date and parsed with Convert.ToDateTime, so it must
        // be a time string that parser accepts for the current culture.
        DateTime time = Convert.ToDateTime(GameUtility.GetDateTime(ServerTime.Time).AddDays(add).ToString("yyyy-MM-dd ") + str); 
        return (int)(time - GameUtility.GetDateTime(ServerTime.Time)).TotalSeconds;
    }
    /// <summary>
    /// Seconds elapsed since the most recent start_week at start_time, counting back up to six
    /// days. Example: on Wednesday (3) with start_week 5, add is 3 - 5 = -2, wrapped to 5, so the
    /// start is last Friday. On the start day itself, before start_time, the result is negative.
    /// </summary>
    public int GetNowToStartTime(int uid)
    {
        int add = Convert.ToInt32(GameUtility.GetDateTime(ServerTime.Time).DayOfWeek) - mySingleton<MyGuildWarManage>.Instance.scheduleList[uid].start_week % 7;
        if (add < 0)
        {
            add = add + 7;
        }
        string str = mySingleton<MyGuildWarManage>.Instance.scheduleList[uid].start_time;
        DateTime time = Convert.ToDateTime(GameUtility.GetDateTime(ServerTime.Time).AddDays(add * -1).ToString("yyyy-MM-dd ") + str); 
        return (int)(GameUtility.GetDateTime(ServerTime.Time) - time).TotalSeconds;
    }
    /// <summary>
    /// Returns the seconds left of the round1_cd-minute cooldown and sets IsRound1Challenge to
    /// whether a challenge is allowed. Example: round1_cd 5 gives 300 s, so with the last challenge
    /// at 1000 and now at 1100 it returns 200; at 1300 or later it returns 0.
    /// </summary>
    public int getRound1CD()
    {
        if ((ServerTime.Time - lastRound1ChallengeTime) < guildwarCommonConfig.round1_cd*60)
        {
            isRound1Challenge = false;
            return lastRound1ChallengeTime + guildwarCommonConfig.round1_cd * 60 - ServerTime.Time;
        }
        else
        {
            isRound1Challenge = true;
            return 0;
        }
    }
    public void SetTime()
    {
        lastRound1ChallengeTime = ServerTime.Time;
    }
    public void Guess_Dispose()
    {
        unClickGuild.Clear();
        guessList.Clear();
    }
    /// <summary>
    /// Group 1 gets the attack buff and any other group gets the other two buffs. Each non-zero id
    /// must exist in buffList, or the lookup throws.
    /// </summary>
    public void SetGuildWarBuff(HeroFightInfo info,int group)
    {
        

        if(group == 1)
        {
            if (buff_id_attack>0)
            {
                GuildWarBuffCommonConfig config = buffList[buff_id_attack];
                AddGuildWarBuff(info, config.type, config.value, config.value_type);
            }
        }
        else
        {
            if (buff_id>0)
            {
                GuildWarBuffCommonConfig config = buffList[buff_id];
                AddGuildWarBuff(info, config.type, config.value, config.value_type);
            }
            if (buff_id2>0 )
            {
                GuildWarBuffCommonConfig config2 = buffList[buff_id2];
               
                AddGuildWarBuff(info, config2.type, config2.value, config2.value_type);
            }
        }




    }
    /// <summary>
    /// Maps the buff type code onto one stat of the fighter; codes not listed, such as 2, 4, 11 or
    /// 13, change nothing.
    /// </summary>
    public void AddGuildWarBuff(HeroFightInfo info, int type, int value ,int valueType)
    {
            if (type == 5)//physic_def
            {
                info.heroData.phy_def = AddGuildWarBuffValue(info.heroData.phy_def, value, valueType);
            }
            else if (type == 6)//magic_def
            {
                info.heroData.mag_def = AddGuildWarBuffValue(info.heroData.mag_def, value, valueType);
            }
            else if (type == 10)
            {
                info.heroData.crit_avoid = AddGuildWarBuffValue(info.heroData.crit_avoid, value, valueType);
            }
            else if (type == 12)//hit
            {
                info.heroData.hit = AddGuildWarBuffValue(info.heroData.hit, value, valueType);
            }
            else if (type == 1)//HP
            {
                 info.hpMax = AddGuildWarBuffValue(info.hpMax, value, valueType);
            }
            else if (type == 3)//phy_atk
            {
                 info.heroData.phy_att = AddGuildWarBuffValue(info.heroData.phy_att, value, valueType);
            }
            else if (type == 7)//phy_break
            {
                 info.heroData.phy_break = AddGuildWarBuffValue(info.heroData.phy_break, value, valueType);
            }
            else if (type == 8)//mag_break
            {
                 info.heroData.mag_break = AddGuildWarBuffValue(info.heroData.mag_break, value, valueType);
            }
            else if (type == 9)//crit
            {
                 info.heroData.crit = AddGuildWarBuffValue(info.heroData.crit, value, valueType);
            }
            else if (type == 15)//init_mp
            {
                 info.initMp = AddGuildWarBuffValue(info.initMp, value, valueType);
            }
      
    }
    /// <summary>
    /// valueType 1 adds value directly; any other value treats value as a percentage of data.
    /// Example: data 200 and value 15 give 230; data 33 and value 10 give 3.3, cast to 3, so 36.
    /// The cast truncates toward zero, also for negative results.
    /// </summary>
    public int AddGuildWarBuffValue(int data, int value ,int valueType)
    {
        if (valueType == 1)
        {//绝对值
           data += value;
        }
        else
        {//百分比
            float temp = data * (value * 0.01f);
            data +=(int)temp;
        }
             
        return data;

    }
    #endregion;
}

/// <summary>
/// stage_id is matched against WarState, start_week and end_week are read mod 7, and the time
/// strings are parsed after a yyyy-MM-dd date.
/// </summary>
[System.Serializable]
public class GuildWarScheduleCommonConfig
{
    public int stage_id;
    public int start_week;
    public string start_time;
    public int end_week;
    public string end_time;
    public int uid;
}

[System.Serializable]
public class GuildWarCommonConfig
{
    /// <summary>
    /// Cooldown between round-one challenges in minutes, since getRound1CD multiplies it by 60.
    /// </summary>
    public int round1_cd;
    public int round1_power;
    public int[] guess_coin;
    public int[] guess_gold;
}
[System.Serializable]
public class GuildWarBuffCommonConfig
{
    public int id;
    public string name;
    public int type;
    public int value;
    public string desc;
    public string shortname;
    public int icon;
    public int gold;
    public int defend_type;
    public int use_type;
    public int times;
    public int value_type;
}
[System.Serializable]
public class GuildWarAwardCommonConfig
{
    public int id;
    public string name;
    public int start;
    public int stop;
    public int[] goods_tid;
    public int[] goods_num;
}
[System.Serializable]
public class GuildWarDefendCommonConfig
{
    public int id;
    public int type;
    public int dungeon_id;
}













public class GuildWarScheduleCommonConfigJsonData
{
    public List<GuildWarScheduleCommonConfig> rules;
}
public class GuildWarCommonConfigJsonData
{
    public GuildWarCommonConfig rules;
}

public class GuildWarBuffCommonConfigJsonData
{
    public List<GuildWarBuffCommonConfig> rules;
}
public class GuildWarAwardCommonConfigJsonData
{
    public List<GuildWarAwardCommonConfig> rules;
}

public class GuildWarDefendCommonConfigJsonData
{
    public List<GuildWarDefendCommonConfig> rules;
}
