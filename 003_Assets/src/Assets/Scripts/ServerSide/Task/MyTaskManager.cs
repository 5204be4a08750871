/*
 * Keeps task configs from the "tasks" collection and the server's task list, and derives two flags
 * for track points: one for target tasks and one for achievements with state 1. InitTaskList
 * replaces the cached tasks with a fresh server list, recomputes both flags and clears the update
 * flag. SetDirty sets that flag, so the next GetTaskList or GetTaskListHolders call requests a new
 * list from the server. Task ids first seen with state 0 are remembered across lists, so a DCTask
 * start is reported only for newly accepted tasks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyTaskManager : mySingleton<MyTaskManager> {
    private readonly Dictionary<int, TaskConfig> _taskConfigPool = new Dictionary<int, TaskConfig>();
    private readonly Dictionary<int, TaskItem> _taskPool = new Dictionary<int, TaskItem>();
    private bool _needUpdate = true;
    /// <summary>
    /// Holds the ids ever seen with state 0, kept across InitTaskList calls.
    /// </summary>
    private readonly HashSet<int> AcceptedTasks = new HashSet<int>();

    public void InitTrackDetector() {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Tasks, TrackPointVisible);
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Achievement, TrackPointVisible_Achieve);
    }

    bool _completeSign;
    bool _completeSignAchievement;
    bool _initialized;
    public bool IsNewPlayer;

    public void Initialize() {
        if (!_initialized) {
            TaskConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<TaskConfigCollection>("tasks");
            InitTaskConfig(collection);
            _initialized = true;
        }
    }

    private void InitTaskConfig(TaskConfigCollection collection) {
        foreach (TaskConfig config in collection.TaskConfigList) {
            _taskConfigPool[config.id] = config;
        }
    }

    public TaskConfig GetTaskConfig(int id) {
        TaskConfig config = null;
        _taskConfigPool.TryGetValue(id, out config);
        return config;
    }

    public void InitTaskList(List<proto.t_task> list) {
        _taskPool.Clear();
        // On the first list for a player not flagged new, state-0 tasks are only recorded, so
        // tasks already held then report no start. IsNewPlayer is consumed here.
        bool hasAcceptedTask = IsNewPlayer || AcceptedTasks.Count > 0;
        IsNewPlayer = false;
        bool completeSign = false;
        bool completeSignAchievement = false;
        foreach (proto.t_task task in list) {
            TaskItem item = new TaskItem();
            item.taskConfig = GetTaskConfig(task.task_id);
            item.taskData = task;
            _taskPool[task.task_id] = item;
            // State 1 sets the flag for the task's type; task types other than Target and
            // Achievement are ignored.
            if (item.taskData.state == 1) {
                if (item.taskConfig.type == TaskType.Target) {
                    completeSign = true;
                } else if (item.taskConfig.type == TaskType.Achievement) {
                    completeSignAchievement = true;
                }
            } else if (task.state == 0 && AcceptedTasks.Add(task.task_id) && hasAcceptedTask) {
                DCTask.begin(item.taskConfig.name, DCTaskType.DC_MainLine);
            }
        }
        SetCompleteSign(TaskType.Target, completeSign);
        SetCompleteSign(TaskType.Achievement, completeSignAchievement);
        _needUpdate = false;
    }

    public List<TaskItem> GetTaskList() {
        if (_needUpdate) {
            // Requests a new list but still builds the result from the tasks cached now.
            mySingleton<MyNetManager>.Instance.taskController.GetTaskList();
        }
        List<TaskItem> list = new List<TaskItem>();
        foreach (TaskItem item in _taskPool.Values) {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Reuses the caller's list, clearing it first.
    /// </summary>
    public List<IGridDataHolder> GetTaskListHolders(List<IGridDataHolder> list, TaskType type) {
        if (_needUpdate) {
            mySingleton<MyNetManager>.Instance.taskController.GetTaskList();
        }
        list.Clear();
        foreach (TaskItem item in _taskPool.Values) {
            if (item.taskConfig.type == type) {
                list.Add(item);
            }
        }
        // Sorts higher state first, then ascending task_id. For example, (id 5, state 0) and (id
        // 3, state 1) sort as 3 then 5.
        list.Sort((x, y) => {
            TaskItem tx = x as TaskItem;
            TaskItem ty = y as TaskItem;
            if (ty.taskData.state != tx.taskData.state) {
                return ty.taskData.state - tx.taskData.state;
            }
            return tx.taskData.task_id - ty.taskData.task_id;
        });
        return list;
    }

    public void SetCompleteSign(TaskType tp, bool value) {
        if (tp == TaskType.Target) {
            // The tutorial event fires only when the target flag changes from false to true.
            if (value && _completeSign == false) {
                mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.TaskComplete);
            }
            // Track points are enqueued only when a flag actually changes.
            if (value != _completeSign) {
                mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Tasks);
            }
            _completeSign = value;
        } else if (tp == TaskType.Achievement) {
            if (value != _completeSignAchievement) {
                mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Achievement);
            }
            _completeSignAchievement = value;
        }
    }
    public void SetDirty() {
        _needUpdate = true;
    }

    public bool GetCompleteSign() {
        return _completeSign;
    }

    public bool TrackPointVisible(int param = 0) {
        return _completeSign;
    }

    public bool TrackPointVisible_Achieve(int param = 0) {
        return _completeSignAchievement;
    }
}

public class TaskItem : IGridDataHolder {
    public proto.t_task taskData;
    public TaskConfig taskConfig;
}
public class TaskJsonList {
    public List<TaskConfig> tasks;
}

[Serializable]
public class TaskConfig {
    public int id;
    public string name;
    public TaskType type;
    public int icon;
    public string desc;
    public int lv_max;
    public int lv;
    public int prev;
    public int coin;
    public int exp;
    public int gold;
    public int power;
    public List<int> goods_tid;
    public List<int> goods_num;
}
