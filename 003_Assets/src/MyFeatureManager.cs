/*
 * Tracks which game features have unlocked by player level, using the configs from the "game"
 * collection. Initialize loads the configs and calls InitFeatures, which marks already-unlocked
 * features without events. UpdateFeatures does the same check but also sends a tutorial
 * FeatureEnabled event for each newly unlocked feature. _availables only grows, so each feature's
 * event fires at most once per manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyFeatureManager : mySingleton<MyFeatureManager>
{
    bool _initialized;
    readonly Dictionary<int, FeatureConfig> _featureConfigPool = new Dictionary<int, FeatureConfig>();
    readonly HashSet<FeatureConfig> _availables = new HashSet<FeatureConfig>();
    public void Initialize()
    {
        if (!_initialized)
        {
            GameConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game");

            foreach (FeatureConfig config in collection.FeatureConfigList)
            {
                _featureConfigPool[config.id] = config;
            }

            _initialized = true;
            // Marking the current unlocks here means a later UpdateFeatures call does not send
            // events for features that were already unlocked at this point.
            InitFeatures();
        }
    }

    bool _updated = false;
    public void InitFeatures()
    {
        foreach (FeatureConfig config in _featureConfigPool.Values)
        {
            if (_availables.Contains(config))
            {
                continue;
            }

            if (config.level <= PlayerInfo.Instance.level)
            {
                _availables.Add(config);
            }
        }
    }

    public void UpdateFeatures()
    {
        foreach (FeatureConfig config in _featureConfigPool.Values)
        {
            if (_availables.Contains(config))
            {
                continue;
            }

            if (config.level <= PlayerInfo.Instance.level)
            {
                _availables.Add(config);
                mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.FeatureEnabled, config.id);
            }
        }
    }

    /// <summary>
    /// Returns the first feature not yet available whose level equals PlayerInfo.Instance.level, or
    /// null if there is none.
    /// </summary>
    public FeatureConfig GetFeatureConfigByLevel(int level)
    {
        FeatureConfig config = null;
        foreach (FeatureConfig item in _featureConfigPool.Values)
        {
            if (_availables.Contains(item))
            {
                continue;
            }

            if (item.level == PlayerInfo.Instance.level)
            {
                config = item;
                break;
            }
        }

        return config;
    }

    /// <summary>
    /// True for ui_None, for a UI and param pair with no feature config, or for a config that is
    /// already available. False only for a config that exists and is still locked.
    /// </summary>
    public bool CheckFeatureEnabled(UIConfig ui, int param)
    {
        bool result = false;

        if (ui != UIConfig.ui_None)
        {
            FeatureConfig config = GetFeatureConfig(ui, param);
            result = config == null || _availables.Contains(config);
        }
        else
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Linear search that returns the first config matching both UI and param.
    /// </summary>
    public FeatureConfig GetFeatureConfig(UIConfig ui, int param = 0)
    {
        FeatureConfig config = null;
        if (ui != UIConfig.ui_None)
        {
            foreach (FeatureConfig item in _featureConfigPool.Values)
            {
                if (item.itemid == ui && item.param == param)
                {
                    config = item;
                    break;
                }
            }
        }
        return config;
    }
}

public class FeatureJsonData
{
    public List<FeatureConfig> rules;
}

[System.Serializable]
public class FeatureConfig
{
    public int id;
    public UIConfig itemid;
    public int param;
    public int level;
    public string desc;
}
