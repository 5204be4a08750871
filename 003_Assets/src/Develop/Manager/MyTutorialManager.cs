/*
 * Runs the tutorial flow as a singleton. Initialize loads the rule, trigger and story configs into
 * id-keyed pools. SendEvent queues game events, and DoRefresh, run a few update ticks later
 * through DelayRefresh, matches them against the rules currently available. A matched rule starts
 * when the registered activator whose ID equals its ui value accepts it; that activator registers
 * triggers, and FinishTrigger starts them one at a time. The active trigger is ticked each frame,
 * drives the display prefabs and can pause the battle. Finishing a rule records it if it is
 * one-time and sends a PrevioutTutorialFinish event, so chained rules can follow.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using LitJson;
using System.Reflection;
using Misc.Core.Signals;


public class MyTutorialManager : mySingleton<MyTutorialManager>
{
    /// <summary>
    /// Selects the rule filter in InitializeAvailables: a newcomer gets only rules with both level
    /// bounds at 0, and other players are filtered by level range.
    /// </summary>
    public bool IsNewComer;

    private BattleSceneObject _battleControl;

    /// <summary>
    /// Guards pause and resume so each is sent once per state change; it is set even when no battle
    /// scene is found.
    /// </summary>
    private bool _battlePaused;

    private int[] _typeArray;

    private bool _initialized;

    private ITutorialTrigger _currentTrigger;

    private TutorialActivatorItem _currentTutorialItem;

    private Dictionary<TutorialDisplayType, TutorialDisplayBase> _displayPool = new Dictionary<TutorialDisplayType, TutorialDisplayBase>();

    private Dictionary<int, TutorialConfig> _configPool = new Dictionary<int, TutorialConfig>();

    private Dictionary<int, TutorialTriggerConfig> _itemConfigPool = new Dictionary<int, TutorialTriggerConfig>();

    private Dictionary<int, StoryTalkConfig> _storyTalkPool = new Dictionary<int, StoryTalkConfig>();

    /// <summary>
    /// Ids of rules that are finished, filled from the saved list in InitializeTutorials and from
    /// one-time rules in FinishTutorial.
    /// </summary>
    private HashSet<int> _finishedList = new HashSet<int>();

    private HashSet<int> _finishedTriggerList = new HashSet<int>();

    private HashSet<ITutorialActivator> _existTutorialUI = new HashSet<ITutorialActivator>();

    /// <summary>
    /// Triggers registered for the current rule that are still waiting to start; a trigger is
    /// removed from this list when StartTrigger makes it current.
    /// </summary>
    private List<ITutorialTrigger> _existTrigger = new List<ITutorialTrigger>();

    /// <summary>
    /// A snapshot taken by InitializeAvailables, so it can still hold rules finished after it was
    /// built; DoRefresh filters those out again.
    /// </summary>
    private HashSet<TutorialConfig> _availableTutorialConfig = new HashSet<TutorialConfig>();

    private Queue<TutorialEvent> _eventQueue = new  Queue<TutorialEvent>();

    /// <summary>
    /// Rules matched by an event but not yet started; DoRefresh starts them one at a time while no
    /// rule is current.
    /// </summary>
    private Queue<TutorialActivatorItem> _activatedTutorial = new Queue<TutorialActivatorItem>();

    private bool _tutorialsInitialized;
    /// <summary>
    /// Countdown of update ticks before DoRefresh does its work.
    /// </summary>
    private int _delayTimes;


    public MyTutorialManager()
    {
     
        // Ticks the current trigger every frame and drops the cached battle scene on each level
        // load.
        MySystemManager.Instance.UpdateSignal.Connect(UpdateSlot);
        MySystemManager.Instance.LevelLoadedSignal.Connect(OnLevelLoaded);      
    }

    /// <summary>
    /// Returns true only when all configs are loaded, no UI layer is open, rule 107 is finished and
    /// no normal dungeon is current. In that case it re-sends the finish event for 107, so the
    /// rules chained after 107 can fire again.
    /// </summary>
    public bool CheckTutorials()
    {
        if (!mySingleton<MyConfigManager>.Instance.AllInitialized)
        {
            return false;
        }
        if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() != null)
        {
            return false;
        }
        if (mySingleton<MyTutorialManager>.Instance.IsFinished(107) && mySingleton<MyDungeonManager>.Instance.GetDungeonCurrent(DungeonType.Normal) == null)
        {
            mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.PrevioutTutorialFinish, 107);
            return true;
        }
        return false;
    }

    void OnLevelLoaded(int level)
    {
        // The cached battle component belongs to the old scene, so GetBattleControl must look it
        // up again.
        _battleControl = null;
    }

    BattleSceneObject GetBattleControl()
    {
        // The lookup is done only while scene index 3 is loaded; in any other scene this returns
        // null and pause or resume do nothing to a battle.
        if (_battleControl == null && Application.loadedLevel == 3)
        {
            _battleControl = GameObject.Find("BattleScene").GetComponent<BattleSceneObject>();
        }
        return _battleControl;
    }

    void BattleResume()
    {
        if (_battlePaused)
        {
            _battlePaused = false;
            BattleSceneObject battle = GetBattleControl();
            if (battle != null)
            {
                battle.GoOn();
            }
        }
    }

    void BattlePause()
    {
        if (!_battlePaused)
        {
            _battlePaused = true;
            BattleSceneObject battle = GetBattleControl();
            if (battle != null)
            {
                battle.GlobalPause(false);
            }
        }
    }

    public void RefreshTutorialDisplay()
    {
        if (_typeArray == null)
        {
            // Cached once: every value of the display type enum, read as plain ints so they can be
            // masked.
            _typeArray = Enum.GetValues(typeof(TutorialDisplayType)) as int[];
        }
        int targetType = 0;
        if(_currentTrigger != null)
        {
            // With no current trigger the mask stays 0, so every display is hidden.
            targetType = _currentTrigger.TriggerConfig.display_type;
        }
        foreach (int type in _typeArray)
        {
            TutorialDisplayType t = (TutorialDisplayType)Enum.ToObject(typeof(TutorialDisplayType), type);
            TutorialDisplayBase d = GetTutorialDisplay(t);
            // Example: with display_type 3, the types valued 1 and 2 are shown and a type valued 4
            // is hidden. Each type is instantiated by GetTutorialDisplay even when it is only
            // being hidden.
            if ((type & targetType) == 0)
            {
                if (d.IsShow)
                {
                    d.Hide();
                }
                continue;
            }
            if (_currentTrigger != null)
            {
                _currentTrigger.ApplyDisplay(d);
            }
        }
        // Pauses the battle while the current trigger locks it; otherwise, including when there is
        // no trigger, any pause made here is released.
        if (_currentTrigger != null &&_currentTrigger.TriggerConfig.lock_battle != 0)
        {
            BattlePause();
        }
        else
        {
            BattleResume();
        }
    }

    public void UpdateSlot(params object[] parameters)
    {
        if (_currentTrigger != null)
        {
            _currentTrigger.UpdateTrigger();
        }
    }

    TutorialDisplayBase GetTutorialDisplay(TutorialDisplayType type)
    {
        TutorialDisplayBase d =null ;
        if (! _displayPool.TryGetValue(type,out d))
        {
            // Lazily loads the prefab named by the path constant plus the enum name and caches its
            // display component. DontDestroyOnLoad keeps it alive across scenes, so it is created
            // only once.
            GameObject pkg =  UnityEngine.Object.Instantiate(Resources.Load(NativePath.Pkg_TutorialPath + type.ToString())) as GameObject;
            d =   pkg.GetComponent(typeof(TutorialDisplayBase))as TutorialDisplayBase;
            _displayPool[type] = d;
            GameObject.DontDestroyOnLoad(pkg);
        }
        // Each request moves the display to the UI root of the scene that is loaded now.
        d.transform.position = mySingleton<MyUIManager>.Instance.uiControlPool[Application.loadedLevel].transform.position;
        return d;
    }
    public void Initialize()
    {

        // Runs only once; the configs are loaded from the "tutorials" collection, and a later
        // entry with the same id replaces an earlier one.
        if (!_initialized)
        {
            _initialized = true;
            TutorialConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<TutorialConfigCollection>("tutorials");
            foreach (TutorialConfig config in collection.TutorialConfigList)
            {
                _configPool[config.id] = config;
            }

            foreach (TutorialTriggerConfig config in collection.TutorialTriggerConfigList)
            {
                _itemConfigPool[config.id] = config;
            }

            foreach (StoryTalkConfig storyConfig in collection.StoryTalkConfigList)
            {
                _storyTalkPool[storyConfig.id] = storyConfig;
            }

            // The built-in story activator is registered before the available rules are computed.
            RegisterTutorialUI(new TutorialStoryActivator());
            InitializeAvailables();
        }
    }

    public Dictionary<int, StoryTalkConfig>.Enumerator GetStoryTalkConfigEnumerator()
    {
        return _storyTalkPool.GetEnumerator();
    }

    public StoryTalkConfig GetStoryTalkConfig(int id)
    {
        StoryTalkConfig config = null;
        _storyTalkPool.TryGetValue(id, out config);
        return config;
    }

    public TutorialConfig GetTutorialConfig(int tutorial_id)
    {
        TutorialConfig config = null;
        _configPool.TryGetValue(tutorial_id,out config);
        return config;
    }

    public TutorialConfig GetHeadTutorialConfig(int turotial_id)
    {
        TutorialConfig config = GetTutorialConfig(turotial_id);
        if (config != null)
        {
            // Walks a chain backwards: a rule that waits for another rule to finish points to that
            // rule through evt_param. The result is the first rule in the chain, or null when a
            // link is missing.
            while (config != null && config.evt == TutorialEventType.PrevioutTutorialFinish)
            {
                config = GetTutorialConfig(config.evt_param);
            }
        }
        return config;
    }

    public TutorialTriggerConfig GetTutorialTriggerConfig(int tutorial_item_id)
    {
        TutorialTriggerConfig config = null;
        if (! _itemConfigPool.TryGetValue(tutorial_item_id,out config))
        {
            // A missing id is logged and null is returned, so callers get null rather than an
            // exception.
            UnityEngine.Debug.LogError("null trigger config:"+tutorial_item_id);
        }
        return config;
    }
    
    public void RegisterTutorialUI(ITutorialActivator value)
    {
        _existTutorialUI.Add(value);
        // A new or removed activator can change which pending rule is able to start, so a refresh
        // is scheduled.
        DelayRefresh();
    }

    public void UnregisterTutorialUI(ITutorialActivator value)
    {
        _existTutorialUI.Remove(value);
        DelayRefresh();
    }

    public bool IsFinished(int tutorial_id)
    {
        return _finishedList.Contains(tutorial_id);
    }

    /// <summary>
    /// Marks the given ids as finished, then rebuilds the available set so those rules are
    /// excluded.
    /// </summary>
    public void InitializeTutorials(List<int> list)
    {
        list.ForEach(
            (id) =>
            {
                _finishedList.Add(id);
            }
        );
        InitializeAvailables();
    }

    public void InitializeAvailables()
    {
        // This does nothing before Initialize has filled the config pool; once it runs, the flag
        // it sets lets DoRefresh proceed.
        if (!_initialized)
        {
            return;
        }
        _tutorialsInitialized = true;
        _availableTutorialConfig.Clear();
        Dictionary<int,TutorialConfig>.ValueCollection.Enumerator iter = _configPool.Values.GetEnumerator();
        if (IsNewComer)
        {
            while (iter.MoveNext())
            {
                if (iter.Current.lv_min == 0 && iter.Current.lv_max == 0)
                {
                    if (!IsFinished(iter.Current.id))
                    {
                        _availableTutorialConfig.Add(iter.Current);
                    }
                }
            }
        }
        else
        {
            while (iter.MoveNext())
            {
                // Both bounds are inclusive. Example: a level 5 player gets a rule with 3..10 but
                // not one with 0..0.
                if (PlayerInfo.Instance.level >= iter.Current.lv_min && PlayerInfo.Instance.level <= iter.Current.lv_max)
                {
                    if (!IsFinished(iter.Current.id))
                    {
                        _availableTutorialConfig.Add(iter.Current);
                    }
                }
            }
        }
        iter.Dispose();
    }

    void StartTutorial(TutorialActivatorItem item)
    {
        // A rule that has already started is never replaced; a current rule that has not started
        // yet is replaced by the new item.
        if (_currentTutorialItem != null && _currentTutorialItem.started)
        {
            return;
        }
        _currentTutorialItem = item;
        ActivateTutorial(_currentTutorialItem);
    }

    void ActivateTutorial(TutorialActivatorItem item)
	{
        if (item.started)
        {
            return;
        }
        HashSet<ITutorialActivator> toRemove = new HashSet<ITutorialActivator>();
        HashSet<ITutorialActivator>.Enumerator tutorial_iter =  _existTutorialUI.GetEnumerator();
        while (tutorial_iter.MoveNext())
        {
            // A destroyed Unity object compares equal to null while its reference is still in the
            // set. Such activators are collected here and removed after the loop, because the set
            // cannot change while it is being enumerated.
            if (tutorial_iter.Current is MonoBehaviour)
            {
                if ((tutorial_iter.Current as MonoBehaviour) == null)
                {
                    toRemove.Add(tutorial_iter.Current);
                    continue;
                }
            }
            if (item.config.ui == tutorial_iter.Current.ActivatorID)
            {
                // Uses the current item, which is the same object as item in both callers. The
                // first activator whose ID matches decides whether the rule started.
                item.started = tutorial_iter.Current.ActiveTutorialUI(_currentTutorialItem.config,_currentTutorialItem.evt);
                break;
            }
        }
        tutorial_iter.Dispose();
        tutorial_iter = toRemove.GetEnumerator();
        while (tutorial_iter.MoveNext())
        {
            _existTutorialUI.Remove(tutorial_iter.Current);
        }
        tutorial_iter.Dispose();
        if (item.config.items.Length > 0)
        {
            TutorialTriggerConfig triggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(item.config.items[0]);
            // When the rule's first trigger does not lock the screen and no activator accepted the
            // rule, the rule is dropped at once. A screen-locking rule stays current but
            // unstarted, and DoRefresh retries it.
            if (triggerConfig.lock_screen == 0 && !item.started)
            {
                FinishTutorial();
            }
        }
    }

    public bool IsTutoring()
    {
        return _currentTutorialItem != null;
    }

    public void FinishTutorial()
    {
        if (_currentTutorialItem != null)
        {
            if (_currentTrigger != null)
            {
                _currentTrigger.Dispose();
                _currentTrigger = null;
            }
            UnityEngine.Debug.Log("finished tutorial:" + _currentTutorialItem.config.id);
            // Removes every waiting trigger of this rule and then clears any that are left.
            foreach (int trigger_id in _currentTutorialItem.config.items)
            {
                UnregisterTrigger(trigger_id);
            }
            _existTrigger.Clear();

            if (_currentTutorialItem.config.once != 0)
            {
                _finishedList.Add(_currentTutorialItem.config.id);
               
                // One-time rules are also reported through the player controller's client value,
                // so the finished state is stored outside this manager.
                mySingleton<MyNetManager>.Instance.playerController.SetClientValue(ClientValueType.Tutorial, _currentTutorialItem.config.id);
                
            }
            // Rules whose event is PrevioutTutorialFinish with this id as evt_param can match
            // next; a rule that is not one-time can fire again later.
            SendEvent(TutorialEventType.PrevioutTutorialFinish, _currentTutorialItem.config.id);
            _currentTutorialItem = null;
        }
    }

    public void SendEvent(TutorialEventType e, int param = 0)
    {
        _eventQueue.Enqueue(new TutorialEvent()
            {
                Type = e,
                Params = param,
            }
        );
        // Events can arrive before the saved state is loaded; this builds the available set, which
        // does nothing before Initialize.
        if (!_tutorialsInitialized)
        {
            InitializeAvailables();
        }

        DelayRefresh();
    }

    public T CreateTrigger<T>(TutorialTriggerType type) where T : ITutorialTrigger
    {
        // Builds the trigger class from the enum name, for example "TutorialTrigger_Story".
        // Type.GetType with an unqualified name only searches the calling assembly and mscorlib.
        Type t = Type.GetType("TutorialTrigger_" + type.ToString());
        T trigger = (T)t.Assembly.CreateInstance(t.ToString());
        return trigger;
    }

    public bool IsFinishedTrigger(int trigger_id)
    {
        return _finishedTriggerList.Contains(trigger_id);
    }

    public void RegisterTrigger(ITutorialTrigger trigger)
    {
        // Ignored when the trigger is already waiting, when no rule is current, or when its config
        // id is not one of the current rule's items.
        if (_existTrigger.Contains(trigger))
        {
            return;
        }
        if (_currentTutorialItem == null)
        {
            return;
        }
        if (Array.IndexOf(_currentTutorialItem.config.items, trigger.TriggerConfig.id) < 0)
        {
            return;
        }

        _existTrigger.Add(trigger);
        // DoRefresh later calls FinishTrigger, which starts a waiting trigger if none is running.
        DelayRefresh();
    }

    public void UnregisterTrigger(ITutorialTrigger trigger)
    {
        _existTrigger.Remove(trigger);
    }

    public void UnregisterTrigger(int trigger_id)
    {
        // Walks backwards so RemoveAt does not skip an element; every trigger with a matching id
        // is removed.
        for (int i = _existTrigger.Count - 1; i >= 0;--i )
        {
            var trigger = _existTrigger[i];
            if (trigger.TriggerConfig.id == trigger_id)
            {
                _existTrigger.RemoveAt(i);
            }
        }
    }

    public void StartTrigger(ITutorialTrigger trigger)
    {
        // Only one trigger runs at a time, so the previous one is deactivated and disposed before
        // the new one starts.
        if (_currentTrigger != null)
        {
            _currentTrigger.DeactiveTrigger();
            _currentTrigger.Dispose();
            _currentTrigger = null;
        }
        _currentTrigger = trigger;
        _currentTrigger.ActiveTrigger();

        if(_currentTrigger.TriggerConfig != null)
        {
            if(_currentTrigger.TriggerConfig.sound_effect != "null" && !string.IsNullOrEmpty(_currentTrigger.TriggerConfig.sound_effect))
            {
                // Any sound effect still playing is stopped before this trigger's sound is loaded
                // and played.
                MySoundManager.Instance.StopSe();
                MySoundManager.Instance.AssetBundleDownload(_currentTrigger.TriggerConfig.sound_effect, null, SoundType.Se, true);
            }
        }

        // Applies this trigger's display mask and battle lock.
        RefreshTutorialDisplay();
    }

    public void FinishTrigger(ITutorialTrigger trigger= null)
    {
        // Only the current trigger takes part in the chain; a different trigger passed in is just
        // disposed. With a null argument, the method goes straight to picking a waiting trigger.
        if (trigger == _currentTrigger && _currentTrigger != null)
        {
            int finished_trigger_id = _currentTrigger.TriggerConfig.id;
            // Trigger ids are recorded only for one-time rules.
            if (_currentTutorialItem != null && _currentTutorialItem.config.once != 0)
            {
                _finishedTriggerList.Add(finished_trigger_id);
            }
            if (_currentTrigger.TriggerConfig.lock_battle != 0)
            {
                BattleResume();
            }
            _currentTrigger.Dispose();
            _currentTrigger = null;

            int count = _existTrigger.Count;
            for (int i = 0; i < count; ++i)
            {
                ITutorialTrigger node_trigger = _existTrigger[i];
                // First choice is the trigger whose prev is the id that just finished. Example: A
                // (id 10, prev 0) and B (id 11, prev 10): A starts first because its prev is 0,
                // and finishing A starts B.
                if (node_trigger.TriggerConfig.prev == finished_trigger_id)
                {
                    _existTrigger.RemoveAt(i);
                    StartTrigger(node_trigger);
                    return;
                }
            }
        }
        else if (trigger != null)
        {
            trigger.Dispose();
        }

        int c= _existTrigger.Count;
        for(int i=0; i<c; ++i)
        {
            ITutorialTrigger node_trigger = _existTrigger[i];
            // Next choice is a trigger with no predecessor, or one whose own id is already
            // recorded as finished.
            if (node_trigger.TriggerConfig.prev == 0 || _finishedTriggerList.Contains(node_trigger.TriggerConfig.id))
            {
                _existTrigger.RemoveAt(i);
                StartTrigger(node_trigger);
                return;
            }
        }

        // Otherwise the oldest waiting trigger starts. When none is left the rule ends, and a
        // refresh is scheduled so the next queued rule can start.
        if (_existTrigger.Count > 0)
        {
            ITutorialTrigger node_trigger = _existTrigger[0];
            _existTrigger.RemoveAt(0);
            StartTrigger(node_trigger);
        }
        else
        {
            FinishTutorial();
            DelayRefresh();
        }
    }

    public bool IsTriggering()
    {
        return _currentTrigger != null;
    }

    public void ClickAnyPlace()
    {
        if (_currentTrigger == null)
        {
            return;
        }

        // A click first goes to a trigger that waits for a click action; only if it is not
        // consumed does close_on_any_click end the trigger.
        if (!SendAction(TutorialActionType.ClickAnyPlace) && _currentTrigger.TriggerConfig.close_on_any_click != 0)
        {
            FinishTrigger(_currentTrigger);
       
        }
    }

    public bool SendAction(TutorialActionType e)
    {
        if (_currentTrigger == null)
        {
            return false;
        }
        // The action runs only when it matches the trigger's configured action and the trigger
        // accepts it. The return value tells the caller whether the input was used.
        if (_currentTrigger.TriggerConfig.action != e)
        {
            return false;
        }
        if (!_currentTrigger.Valid(e))
        {
            return false;
        }
        _currentTrigger.Execute();

        FinishTrigger(_currentTrigger);
        return true;
    }

    public void DelayRefresh(int times = 2)
    {
        // Each call restarts the countdown, so several requests in a row lead to one refresh. With
        // the default 2, the work runs on the second update tick after the last request.
        _delayTimes = times;
        MySystemManager.Instance.UpdateSignal.Connect(DoRefresh);
    }

    void DoRefresh(params object[] parameters )
    {
        // These gates return before the countdown is decremented, so the wait starts only once the
        // rules are ready and, for players other than newcomers, once all configs are loaded.
        if (!_tutorialsInitialized)
        {
            return;
        }
        if (!IsNewComer && ! mySingleton<MyConfigManager>.Instance.AllInitialized)
        {
            return;
        }
        if (--_delayTimes > 0)
        {
            return;
        }
        // Unhooks from the update signal before the work, so DoRefresh does not run again until
        // the next DelayRefresh.
        MySystemManager.Instance.UpdateSignal.Disconnect(DoRefresh);
        if (_currentTutorialItem == null)
        {          
            if (_activatedTutorial.Count > 0)
            {
                TutorialActivatorItem item = _activatedTutorial.Dequeue();
                // A queued rule that finished in the meantime is skipped by recursing; the counter
                // is already at or below 0, so the recursive call works at once.
                if (IsFinished(item.config.id))
                {
                    DoRefresh();
                }
                else
                {
                    StartTutorial(item);
                }
                return;
            }
            else
            {
                // Drains every pending event, so one refresh can queue several rules, in the order
                // the events arrived.
                while (_eventQueue.Count > 0)
                {
                    TutorialEvent evt = _eventQueue.Dequeue();              
                    HashSet<TutorialConfig>.Enumerator tutorial_iter = _availableTutorialConfig.GetEnumerator();
                    while (tutorial_iter.MoveNext())
                    {
                        // Skips one-time rules finished since the snapshot, rules with a different
                        // event type, and rules whose nonzero evt_param differs from the event's
                        // parameter.
                        if (IsFinished(tutorial_iter.Current.id) && tutorial_iter.Current.once != 0)
                        {
                            continue;
                        }

                        if (tutorial_iter.Current.evt != evt.Type)
                        {
                            continue;
                        }

                        if (tutorial_iter.Current.evt_param != evt.Params && tutorial_iter.Current.evt_param != 0)
                        {
                            continue;
                        }
                        UnityEngine.Debug.Log("add tutorial:"+tutorial_iter.Current.id);
                        _activatedTutorial.Enqueue(new TutorialActivatorItem()
                            {
                                config = tutorial_iter.Current,
                                evt = evt,
                            });
                    }
                    tutorial_iter.Dispose();
                }
                if (_activatedTutorial.Count > 0)
                {
                    TutorialActivatorItem item = _activatedTutorial.Dequeue();
                    if (IsFinished(item.config.id))
                    {
                        DoRefresh();
                    }
                    else
                    {
                        StartTutorial(item);
                    }
                }
            }
        }
        else 
        {
            // A rule whose activator was missing is retried here; a rule that is running but has
            // no current trigger starts its next waiting trigger.
            if (!_currentTutorialItem.started)
            {
                ActivateTutorial(_currentTutorialItem);
            }
            else
            {
                if (_currentTrigger == null && _existTrigger.Count > 0)
                {
                    FinishTrigger();
                }
            }
        }
        RefreshTutorialDisplay();
    }

    public void Refresh()
    {
        // Runs the refresh at once, but it still passes through the gates and the countdown, so it
        // only does work if the counter reaches zero on this call.
        DoRefresh();
    }

    /// <summary>
    /// Built-in activator for story dialogue, registered by Initialize. It builds a story trigger
    /// from the rule's first item, and the trigger's param selects the StoryTalkConfig.
    /// </summary>
    public class TutorialStoryActivator : ITutorialActivator
    {
        public TutorialActivatorID ActivatorID
        {
            get { return TutorialActivatorID.TutorialStory; }
        }

        public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
        {
            // When the first trigger is already finished, nothing is registered; true is returned
            // either way, so the rule counts as started.
            if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger(config.items[0]))
            {
                TutorialTrigger_Story trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_Story>(TutorialTriggerType.Story);
                trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
                StoryTalkConfig storyConfig = mySingleton<MyTutorialManager>.Instance.GetStoryTalkConfig(trigger.TriggerConfig.param);
                trigger.SetTalk(storyConfig);
                trigger.SetEvent(e);
                mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
            }
            return true;
        }

        public void DeactiveTutorialUI()
        {            
        }
    }



}
