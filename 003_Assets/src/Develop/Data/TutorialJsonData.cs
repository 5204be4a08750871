/*
 * Plain data holders, loaded from JSON, for tutorial rules, the trigger steps inside each rule and
 * story dialogue; each JSON root wraps its entries in a list named rules. TutorialActivatorItem
 * pairs a rule with the event that fired it while that rule runs.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class TutorialJsonData
{
	public List<TutorialConfig> rules;
}

public class TutorialTriggerJsonData
{
	public List<TutorialTriggerConfig> rules;               
}

[System.Serializable]
public class TutorialTriggerConfig
{
	public int id;
	
    public int prev;
    public TutorialActionType action;
    public int lock_screen;
    public int close_on_any_click;
    public int lock_battle;

    /// <summary>
    /// Used as a bit mask against display type values, so the default 3 enables every display type
    /// whose value has bit 1 or bit 2 set.
    /// </summary>
    public int display_type = 3;

    public string bubble;    
    public int param;
    /// <summary>
    /// The manager treats the literal text "null", like an empty string, as meaning no sound to
    /// play.
    /// </summary>
    public string sound_effect = "null";
 }

[System.Serializable]
public class TutorialConfig
{
	public string desc;
	public int id;
	public int[] items;

    public int prev;
    public int lv_max;
    public int lv_min;
    /// <summary>
    /// Nonzero makes finishing this rule record its id as finished, so it does not fire again.
    /// </summary>
    public int once;
    public TutorialEventType evt;
    /// <summary>
    /// A value of 0 matches an event with any parameter.
    /// </summary>
    public int evt_param;
    public TutorialActivatorID ui;
}

public class TutorialActivatorItem
{
    public TutorialConfig config;
    public TutorialEvent evt;
    public bool started;
}

public class TutorialEvent
{
    public TutorialEventType Type;
    public int Params;
}

public class StoryTalkJsonData
{
	public List<StoryTalkConfig> rules;
}

[System.Serializable]
public class StoryTalkConfig
{
	public int id;
    public int stage_id;
    public int[] cond;
    public int[] item_id;
    public int[] param;
	
	public string[] content;
}
