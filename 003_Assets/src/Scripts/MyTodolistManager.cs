/*
 * Holds the daily to-do list. Initialize loads task configs and award rules once, and InitTodolist
 * rebuilds the per-activity pool from server records and updates a completion flag. GetListHolders
 * filters and orders that pool for a grid. SetDirty marks the pool stale, so the next GetList or
 * GetListHolders first calls the net controller's GetList. The completion flag drives a tutorial
 * event and the track-point detector that InitTrackDetector registers.
 */
using System.Collections.Generic;
using System;
using proto;

public class TodolistJsonData
{
    public List<TodolistConfig> activitys;
}

public class TodoAwardListJsonData
{
    public List<TodoAwardListConfig> rules;
}

[Serializable]
public class TodolistConfig
{
    public int id;
    public string name;
    //活动界面活动图标
    public int icon;
    public string desc;
    public int coin;
    public int exp;
    public int gold;
    public int[] goods_tid;
    public int[] goods_num;
    public int power;
    public int disappear;
    public UIConfig module;
    public int module_args;
    public int lv;
    public int act_value;
}

[Serializable]
public class TodoAwardListConfig
{
    public int id;
    public int activity;
    public int goods_tid;
    public int goods_num;
}

public class TodolistItem : IGridDataHolder
{
    public TodolistConfig config;
    public t_daily_activity data;
}

public class MyTodolistManager : mySingleton<MyTodolistManager>
{
    /// <summary>
    /// Keyed by config id; _todolistPool is keyed by the record's activity_id, and each pooled item
    /// takes its config from here under that same key.
    /// </summary>
    readonly Dictionary<int, TodolistConfig> _configPool = new Dictionary<int, TodolistConfig>();
    readonly Dictionary<int, TodolistItem> _todolistPool = new Dictionary<int, TodolistItem>();
    readonly Dictionary<int, TodoAwardListData> _configAward = new Dictionary<int,TodoAwardListData>();

    public Dictionary<int, TodoAwardListData> ConfigAward
    {
        get
        {
            return _configAward;
        }
    }
    
    /// <summary>
    /// Starts true so the first list request also calls the controller; InitTodolist clears it and
    /// SetDirty sets it again.
    /// </summary>
    private bool _needUpdate = true;
	
	public void InitTrackDetector()
	{
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Todolist, TrackPointVisible);
	}
	
	private bool _initialized;

    private bool _completeSign;

    public void Initialize()
    {
        // Calls after the first do nothing; a later config row with a repeated id replaces the
        // earlier one in _configPool.
        if (!_initialized)
        {
            InitAwardListConfig();
            foreach (TodolistConfig item in mySingleton<MyConfigManager>.Instance.GetCollection<TaskConfigCollection>("tasks").TodolistConfigList)
            {
                _configPool[item.id] = item;
            }

            _initialized = true;
        }
    }
    private void InitAwardListConfig()
    {
        List<TodoAwardListConfig> configs = mySingleton<MyConfigManager>.Instance.GetCollection<TaskConfigCollection>("tasks").TodoAwardListConfigList;
        foreach(TodoAwardListConfig config in configs)
        {
            _configAward.Add(config.id, new TodoAwardListData()
            {
                enabled = true,
                data = config,
            } );
        }
    }

    public TodolistConfig GetTodolistConfig(int id)
    {
        TodolistConfig config = null;

        _configPool.TryGetValue(id, out config);

        return config;
    }

    public TodolistItem GetTodolistItem(int id)
    {
        TodolistItem item = null;

        _todolistPool.TryGetValue(id, out item);

        return item;
    }

    /// <summary>
    /// Replaces the whole pool rather than merging. The flag is set when any record has state 1 and
    /// a config level at or below the player's: at player level 10, a state-1 record needing level
    /// 12 does not count.
    /// </summary>
    public void InitTodolist(List<t_daily_activity> list)
    {
            _todolistPool.Clear();
            var dirty = false;

            foreach (t_daily_activity item in list)
            {
                TodolistItem toItem = new TodolistItem();

                toItem.data = item;
                toItem.config = GetTodolistConfig(item.activity_id);
                _todolistPool[item.activity_id] = toItem;
                if (item.state == 1)
                {
                    if (toItem.config.lv <= mySingleton<PlayerInfo>.Instance.level)
                    {
                        dirty = true;
                    }
                }
            }
            SetCompleteSign(dirty);
            _needUpdate = false;
    }



    /// <summary>
    /// Returns a new, unfiltered and unsorted list of pooled items, read right after the optional
    /// controller call.
    /// </summary>
    public List<TodolistItem> GetList()
    {
        if (_needUpdate)
        {
            mySingleton<MyNetManager>.Instance.todolistController.GetList();
        }
        var list = new List<TodolistItem>();

        foreach (TodolistItem item in _todolistPool.Values)
        {
            list.Add(item);
        }

        return list;
    }

    /// <summary>
    /// Clears the caller's list, fills it with visible items, sorts it in place and returns it.
    /// </summary>
    public List<IGridDataHolder> GetListHolders(List<IGridDataHolder> list)
    {
        if (_needUpdate)
        {
            mySingleton<MyNetManager>.Instance.todolistController.GetList();
        }
        list.Clear();
        DateTime now = GameUtility.GetDateTime(ServerTime.Time);
        foreach (TodolistItem item in _todolistPool.Values)
        {
            // Only items with a non-zero disappear value are hidden for a too-high level or a
            // state-2 record.
            if (item.config.disappear != 0)
            {
                if (item.config.lv > mySingleton<PlayerInfo>.Instance.level)
                {
                    continue;
                }
                if (item.data != null && item.data.state == 2)
                {
                    continue;
                }
            }
            // Config id 8 is hidden from server hour 15 on (15 > 14), and id 9 from hour 21, each
            // until the hour wraps at midnight.
            switch (item.config.id)
            {
                case 8:
                    if (now.Hour > 14)
                    {
                        continue;
                    }
                    break;
                case 9:
                    if (now.Hour > 20)
                    {
                        continue;
                    }
                    break;
            }
            int args = item.config.module_args;
            // A module of ui_None skips the feature check.
            if (item.config.module != UIConfig.ui_None && !mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled(item.config.module, args))
            {
                continue;
            }
            list.Add(item);
        }


        // State 2 sorts last, other states go in descending order, and ties go by ascending
        // activity_id: states 2, 0, 1 with ids 5, 3, 4 end as id 4, id 3, id 5.
        list.Sort((IGridDataHolder x, IGridDataHolder y) =>
        {
            TodolistItem xx = x as TodolistItem;
            TodolistItem yy = y as TodolistItem;
            
            if (yy.data.state != xx.data.state)
            {
                if (xx.data.state == 2)
                    return 1;
                if (yy.data.state == 2)
                    return -1;
                return yy.data.state - xx.data.state;
            }
            else
            {
                return xx.data.activity_id - yy.data.activity_id;
            }
        });
        return list;
    }

    /// <summary>
    /// The tutorial event fires only on a false-to-true change, while the track point is queued on
    /// a change in either direction.
    /// </summary>
    public void SetCompleteSign(bool value)
    {
        if(value && !_completeSign)
        {
            mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.TodolistComplete, 0);
        }

        if(value != _completeSign)
        {
            mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Todolist);
        }

        _completeSign = value;
    }

    public void SetDirty()
    {
        _needUpdate = true;
    }

    public bool GetCompleteSign()
    {
        return _completeSign;
    }

    /// <summary>
    /// param is ignored; the point shows only while the flag is set and the to-do list feature is
    /// enabled.
    /// </summary>
    public bool TrackPointVisible(int param = 0)
    {
        return _completeSign && mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled(UIConfig.ui_ToDoList, 0);
    }
}
