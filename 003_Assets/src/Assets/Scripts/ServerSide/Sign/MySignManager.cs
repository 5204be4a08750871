/*
 * Holds daily sign-in rewards and sign treasure rewards from the "game" config collection, plus
 * the player's sign state from the server. Sign configs are grouped into per-month lists, and a
 * day is looked up by its position in that list. Setting SignInfo enqueues a Sign track point,
 * which SignDetector answers by checking whether today's day of month is missing from sign_days.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MySignManager : mySingleton<MySignManager> {
    private readonly Dictionary<int, List<SignConfig>> _signConfigPool = new Dictionary<int, List<SignConfig>>();
    private readonly Dictionary<int, SignTreasureConfig> _signTreasureConfigPool = new Dictionary<int, SignTreasureConfig>();
    private bool _initialized;
    private proto.t_player_sign_state _signInfo;

    public proto.t_player_sign_state SignInfo {
        get { return _signInfo; }
        set {
            _signInfo = value;
            // Every assignment enqueues the track point, even when the value is unchanged.
            mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Sign);
        }
    }

    public void Initialize() {
        if (!_initialized) {
            InitSignConfig();
            InitSignTreasureConfig();
            _initialized = true;
        }
    }

    private void InitSignTreasureConfig() {
        GameConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game");
        foreach (SignTreasureConfig config in collection.SignTreasureConfigList) {
            _signTreasureConfigPool[config.id] = config;
        }
    }

    void InitSignConfig() {
        GameConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game");
        List<SignConfig> signconfigs = null;
        int month = 0;
        // Groups runs of equal month. A month that appears again later appends to its existing
        // list, so day order follows the config list.
        foreach (SignConfig config in collection.SignConfigList) {
            if (month != config.month) {
                month = config.month;
                if (!_signConfigPool.TryGetValue(month, out signconfigs)) {
                    signconfigs = new List<SignConfig>();
                    _signConfigPool[month] = signconfigs;
                }
            }
            signconfigs.Add(config);
        }
    }

    public SignConfig GetSignConfig(ushort month, ushort day) {
        SignConfig config = null;
        List<SignConfig> configs = GetSignConfigs(month);
        // day is a zero-based position in the month's list, not the config's day field. For
        // example, day 0 returns the first entry, and a day equal to or past the count returns
        // null.
        if (configs != null && configs.Count > day) {
            config = configs[day];
        }
        return config;
    }

    public SignTreasureConfig GetSignTreasureConfig(int id) {
        SignTreasureConfig config = null;
        _signTreasureConfigPool.TryGetValue(id, out config);
        return config;
    }

    public List<SignConfig> GetSignConfigs(ushort month) {
        List<SignConfig> l = null;
        // Returns null for a month with no configs.
        _signConfigPool.TryGetValue(month, out l);
        return l;
    }

    public void InitTrackDetector() {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Sign, SignDetector);
    }

    /// <summary>
    /// Takes the calendar day from server time, and returns false while no sign state has been set.
    /// </summary>
    bool SignDetector(int param = 0) {
        System.DateTime dt = GameUtility.GetDateTime(ServerTime.Time);
        return SignInfo != null && !SignInfo.sign_days.Contains(dt.Day);
    }
}

public class SignJsonData {
    public List<SignConfig> rules;
}

public class SignTreasureJsonData {
    public List<SignTreasureConfig> rules;
} 

[Serializable]
public class SignTreasureConfig : IGridDataHolder {
    public int id;
    public int times;
    public int[] goods_tid;
    public int[] num;
}

[Serializable]
public class SignConfig : IGridDataHolder {
    public int month;
    public int day;
    public int goods_tid;
    public int num;
    public int cost;
}
