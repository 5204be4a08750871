/*
 * Loads gold-conversion settings from the "game" config collection once, then answers lookups from
 * them. It keeps two sets: per-count entries keyed by their times value, and a per-level coin
 * table read from level 1 up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyMidasManager : mySingleton<MyMidasManager> {
    private bool _initialized;
    private readonly Dictionary<int, MidasConfig> _midasConfigMap = new Dictionary<int, MidasConfig>();
    public int midas_max_times;
    public int midas_times;
    public int MAX_CONFIG_MIDAS_TIMES;

    private int[] _midasCoinConfig = new int[GameUtility.MAX_ROLE_LEVEL];

    /// <summary>
    /// Once the flag is set, later calls do nothing, so config changes after the first call are not
    /// picked up.
    /// </summary>
    public void Initialize() {
        if (!_initialized) {
            GameConfigCollection config = mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game");
            InitMidasConfig(config);
            InitMidasCoinConfig(config);
            _initialized = true;
        }
    }

    private void InitMidasCoinConfig(GameConfigCollection collection) {
        _midasCoinConfig = collection.MidasCoinConfigList;
    }

    private void InitMidasConfig(GameConfigCollection collection) {
        int lenth = collection.MidasConfigList.Count;
        MidasConfig config = null;

        for (int i = 0; i < lenth; i++) {
            config = collection.MidasConfigList[i];
            // A later entry with the same times value replaces an earlier one.
            _midasConfigMap[config.times] = config;
        }
        // Takes the times of the last entry in list order, which is the largest only if the list
        // is sorted by times.
        MAX_CONFIG_MIDAS_TIMES = config.times;
    }

    public MidasConfig GetMidasConfig(int times) {
        MidasConfig m = null;
        // TryGetValue leaves m null when no entry exists for times, so callers receive null.
        _midasConfigMap.TryGetValue(times, out m);
        return m;
    }

    /// <summary>
    /// Levels start at 1: lv 1 reads index 0. A lv of 0, a negative lv, or a lv past the table
    /// length returns 0.
    /// </summary>
    public int GetMidasCoin(int lv) {
        int score = 0;
        if (lv > 0 && lv <= _midasCoinConfig.Length) {
            score = _midasCoinConfig[lv - 1];
        }
        return score;
    }
}

/// <summary>
/// 点金json
/// </summary>
public class MidasJsonData {
    public List<MidasConfig> rules;
}

[Serializable]
public class MidasConfig {
    public int times;
    public int gold;
}

public class MidasCoinJsonData {
    public List<MidasCoinConfig> rules;
}

public class MidasCoinConfig {
    public int lv;
    public int coin;
}
