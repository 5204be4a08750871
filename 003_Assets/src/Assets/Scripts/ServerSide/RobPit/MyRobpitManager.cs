/*
 * Holds the pit-robbing rules from the "robpit" config collection and the player's challenge
 * state. Initialize fills a tree-by-pit table of award ids and a lookup from (award_id,
 * award_level) to award content, which GetAwardContent reads. Challenge timing rests on
 * lastFightTime, which SetTime sets. CheckFight and getCD compare it with server time against
 * challenge_cd minutes and update isFight. setChallenge stores the seed and challenge time that
 * getSum combines.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyRobpitManager : mySingleton<MyRobpitManager> {
    private bool _Initialized;   //判断是否已经初始化
    private RobpitCommonConfig robpitConfig = new RobpitCommonConfig();   //通用规则配置
    private Dictionary<int, RobpitAwardContentConfig> awardContentConfig = new Dictionary<int, RobpitAwardContentConfig>();  //奖励配置
    /// <summary>
    /// Indexed [tree_id, pit_id], so config tree ids must be 0 to 3 and pit ids 0 to 15. Pairs
    /// absent from the config hold award id 0.
    /// </summary>
    private int[,] awardsConfig = new int[4, 16];   //挖坑奖励id配置
    /// <summary>
    /// Maps [award_id, award_level] to a position in awardContentConfig; it is null until
    /// Initialize runs, so GetAwardContent needs Initialize first.
    /// </summary>
    private int[,] key = null;
    private bool isFight = false;    //判断是否可以挑战
    private int seed;
    private int challenge_time;
    private int lastFightTime;
    public proto.m_robpit_challenge_toc robpitMess;

    public int[,] AwardsConfig {
        get { return awardsConfig; }
    }

    public RobpitCommonConfig RobpitConfig {
        get { return robpitConfig; }
    }

    public bool IsFight {
        get { return isFight; }
        set { isFight = value; }
    }

    public void Initialize() {
        if (!_Initialized) {
            RobpitConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<RobpitConfigCollection>("robpit");
            InitCommonConfig(collection);
            InitAwardsConfigList(collection);
            InitAwardsContentConfigList(collection);
            _Initialized = true;
        }
    }

    private void InitAwardsContentConfigList(RobpitConfigCollection collection) {
        // Award ids must fall in 0 to 9 and levels in 0 to 80, or the assignment throws
        // IndexOutOfRangeException.
        key = new int[10, 81];
        int i = 0;
        foreach (RobpitAwardContentConfig config in collection.AwardContentConfig) {
            key[config.award_id, config.award_level] = i;
            // Entries are numbered by list order; a repeated (award_id, award_level) pair leaves
            // key pointing at the later entry.
            awardContentConfig[i] = config;
            i++;
        }
    }

    private void InitAwardsConfigList(RobpitConfigCollection collection) {
        foreach (RobpitAwardsConfig config in collection.AwardsConfig) {
            awardsConfig[config.tree_id, config.pit_id] = config.award_id;
        }
    }

    private void InitCommonConfig(RobpitConfigCollection collection) {
        robpitConfig = collection.CommonConfig;
    }

    public RobpitAwardContentConfig GetAwardContent(int award_id, int award_level) {
        // A pair never filled in reads 0 from key and so returns the first content entry.
        return awardContentConfig[key[award_id, award_level]];
    }

    public void CheckFight() {
        // challenge_cd is in minutes. For example, a cd of 5 means more than 300 seconds must have
        // passed since SetTime.
        if ((ServerTime.Time - lastFightTime) > robpitConfig.challenge_cd * 60) {
            isFight = true;
        } else {
            isFight = false;
        }
    }

    /// <summary>
    /// Skips ids of 0 or below and ids with no known hero. score is the sum of battle_force over
    /// the heroes found.
    /// </summary>
    public List<IGridDataHolder> GetDefenderHeroes(int[] hero_ids, out int score) {
        List<IGridDataHolder> dataholder = new List<IGridDataHolder>();
        score = 0;

        for (int i = 0, max = hero_ids.Length; i < max; i++) {
            int hero_id = 0;
            if ((hero_id = hero_ids[i]) > 0) {
                HeroInfo info = mySingleton<MyHeroManager>.Instance.getHeroInfo(hero_id);
                if (info != null) {
                    score += info.heroData.battle_force;
                    dataholder.Add(new HeroBaseData() {
                        color = (HeroColor)info.heroData.color,
                        id = info.heroData.id,
                        config = info.heroConfig,
                        level = info.heroData.level,
                        star = info.heroData.star,
                        tid = info.heroData.hero_tid,
                    });
                }
            }
        }
        // Reversed, so the last id in hero_ids comes first in the result.
        dataholder.Reverse();
        return dataholder;
    }

    /// <summary>
    /// 记录战斗结果
    /// </summary>
    public void setChallenge(proto.m_robpit_challenge_toc message) {
        // A result of 1 is success. Any other value is used as a server notice code, and its text
        // is shown and logged.
        if (message.result == 1) {
            // Refreshes isFight from lastFightTime as it stands; this method does not update
            // lastFightTime itself.
            CheckFight();
            challenge_time = message.challenge_time;
            seed = message.seed;
            robpitMess = message;
        } else {
            isFight = false;
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            Debug.Log("协议" + message.result + mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
        }
    }

    /// <summary>
    /// Returns the remaining cooldown in seconds. For example, lastFightTime 1000, now 1100 and cd
    /// 5 give 1000 + 300 - 1100 = 200. Once the elapsed time reaches the cooldown it returns 0 and
    /// allows a fight.
    /// </summary>
    public int getCD() {
        if ((ServerTime.Time - lastFightTime) < robpitConfig.challenge_cd * 60) {
            isFight = false;
            return lastFightTime + robpitConfig.challenge_cd * 60 - ServerTime.Time;
        } else {
            isFight = true;
            return 0;
        }
    }

    public void SetTime() {
        lastFightTime = ServerTime.Time;
    }

    /// <summary>
    /// Any id other than 1, 2 or 3 returns an empty string.
    /// </summary>
    public string getTreeType(int tree_id) {
        string str = string.Empty;
        if (tree_id == 1) {
            str = mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_exp");
        } else if (tree_id == 2) {
            str = mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_gold");
        } else if (tree_id == 3) {
            str = mySingleton<MyLanguageManager>.Instance.GetSysText("robpit_gem");
        }
        return str;
    }

    public int getSum() {
        // Because + binds tighter than ^, this is (challenge_time + id*7) ^ (seed + id*13). For
        // example, challenge_time 100, id 2 and seed 5 give 114 ^ 31 = 109.
        return challenge_time + mySingleton<PlayerInfo>.Instance.id * 7 ^ seed + mySingleton<PlayerInfo>.Instance.id * 13;
    }
}


[Serializable]
public class RobpitCommonConfig {
    public int level;
    public int max_time;
    public int award_time;
    public int challenge_cd;
    public int challenge_timeout;
}

/// <summary>
/// 坑的奖励配置
/// </summary>
[Serializable]
public class RobpitAwardContentConfig {
    public int award_id;
    public int award_level;
    public int award_type;
    public double award_num_per_unit;
}

/// <summary>
/// 坑的刷新规则
/// </summary>
[Serializable]
public class RobpitAwardsConfig {
    public int tree_id;
    public int pit_id;
    public int award_id;
}

public class RobpitConfigJsonData {
    public RobpitCommonConfig rules;
}

public class RobpitAwardContentConfigJsonData {
    public List<RobpitAwardContentConfig> rules;
}

public class RobpitAwardsConfigJsonData {
    public List<RobpitAwardsConfig> rules;
}
