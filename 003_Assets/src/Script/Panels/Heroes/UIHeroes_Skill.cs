/*
 * Shows a hero's skill list inside the heroes panel, lets the player spend skill points on a
 * clicked skill, and counts down to the next skill-point refill. SetHero stores the hero and
 * rebuilds the grid through UpdateSkill, which also restarts the refill timer through
 * UpdateSkillPoint; _RefreshSubUI repeats the same rebuild. Grid clicks go to the network skill
 * controller, either as an upgrade or, when no points are left, as a point purchase after the
 * player confirms. While enabled, the panel is registered with the tutorial manager, which calls
 * ActiveTutorialUI to point tutorial steps at the first skill button.
 */
using System;
using System.Collections.Generic;
using Misc.Core.Signals;


public class UIHeroes_Skill : UIMovingSubBase, ITutorialActivator, IHeroesSubPanel
{
    public GridLayout Content;
    public UITimerCounter TimerCounter;

    /// <summary>
    /// Set by SetHero. UpdateSkill does nothing while this is null, and click handling reads its
    /// id.
    /// </summary>
    HeroInfo _info;

    #region IHeroesSubPanel
    public void SetHero(HeroInfo info)
    {
        _info = info;
        UpdateSkill();
    }
    #endregion

    /// <summary>
    /// Hooks the grid click and replaces the timer's text formatting, so every countdown tick is
    /// drawn through TimerFormater.
    /// </summary>
    void Awake()
    {
        Content.OnItemClick += OnSkillItemClick;
        TimerCounter.Formater = TimerFormater;
    }

    #region UI

    protected override void _SetShow()
    {
        base._SetShow();
        Content.Refresh();
    }

    /// <summary>
    /// Registration here pairs with unregistration in _OnDisable, so the tutorial manager holds
    /// this panel only while it is enabled.
    /// </summary>
    protected override void _OnEnable()
    {
        base._OnEnable();
        MyTutorialManager.Instance.RegisterTutorialUI(this);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        MyTutorialManager.Instance.UnregisterTutorialUI(this);
    }

    /// <summary>
    /// With points left, only entries that carry server skill data are upgraded. Entries padded
    /// from the hero config have null skill_data, so clicking them does nothing.
    /// </summary>
    void OnSkillItemClick(UIGridItem obj)
    {
        if (PlayerInfo.Instance.skill_point > 0)
        {
            UIHeroSkillItem target = obj as UIHeroSkillItem;
            if (target.SkillItem != null
                && target.SkillItem.skill_data != null)
            {
                MyNetManager.Instance.skillController.UpgradeHeroSkill(_info.id, target.SkillItem.skill_data.skill_id);
            }
        }
        else
        {
            // The purchase prompt is filled with two values before it is shown, and the buy
            // request is sent only when the player confirms with OK.
            MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("skill_buypoint"), 10, 10), UIMessageBoxType.OkCancel, delegate(UIMessageBoxConfirmType type) 
            {
                if (type == UIMessageBoxConfirmType.OK)
                {
                    MyNetManager.Instance.skillController.BuyHeroSkillPoint();
                }
            });
        }
    }

    /// <summary>
    /// Builds grid entries in two passes: learned skills from hero data, then placeholders from the
    /// hero config, matched by position. For example, a config listing 4 skills with 2 learned
    /// gives entries 0–1 from data and entries 2–3 from config indices 2 and 3.
    /// </summary>
    public void UpdateSkill()
    {
        if (_info == null)
            return;

        List<IGridDataHolder> skills = new List<IGridDataHolder>();
        // Skills with an id of 0 or below are skipped and take no slot.
        foreach (proto.p_hero_skill d_skill in _info.heroData.skills)
        {
            if (d_skill.skill_id > 0)
            {
                skills.Add(new UISkillItem()
                {
                    skill_data = d_skill,
                    skill_config = MySkillManager.Instance.GetSkillConfig(d_skill.skill_id),
                    heroInfo = _info
                });
            }
        }

        // Padding uses the current count as the config index, so it assumes learned skills fill
        // the first config slots in order. A missing config logs an error and stops the padding,
        // which leaves the list short.
        while (skills.Count < _info.heroConfig.skills.Length)
        {
            SkillLvConfigInfo temp = MySkillManager.Instance.GetSkillConfig(_info.heroConfig.skills[skills.Count]);
            if (temp != null)
            {
                skills.Add(new UISkillItem()
                {
                    skill_config = temp,
                    heroInfo = _info
                });
            }
            else
            {
                UnityEngine.Debug.LogError("skill not found:" + _info.heroConfig.skills[skills.Count]);
                break;
            }
        }

        // The first entry is dropped when it is the hero's first configured skill, so that skill
        // is not listed in this grid.
        if (skills.Count > 0 && ((UISkillItem)skills[0]).skill_config.config.id == 
            MySkillManager.Instance.GetSkillConfig(_info.heroConfig.skills[0]).config.id)
        {
            skills.RemoveAt(0);
        }

        // The point count and countdown are refreshed each time the list is rebuilt.
        UpdateSkillPoint();

        Content.SetData(skills);
        Content.ManualUpdate();
    }

    /// <summary>
    /// Feeds the span's Hours, Minutes and Seconds components into the timer's format string. The
    /// result is then wrapped with the current point count in the localized label.
    /// </summary>
    string TimerFormater(TimeSpan timeSpan, string format)
    {
        string timeLeftStr = string.Format(format, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        return string.Format(MyLanguageManager.Instance.GetSysText("hero_skillpoint_left"),
            PlayerInfo.Instance.skill_point, timeLeftStr);
    }

    /// <summary>
    /// The optional parameter lets this method act as the countdown's completion callback, so each
    /// finished countdown re-syncs points and starts the next one. Remaining time is last refill
    /// time plus interval minus server time; for example, last 1000, interval 600 and now 1300 give
    /// 300 to count down.
    /// </summary>
    void UpdateSkillPoint(object obj = null)
    {
        MySkillManager.Instance.UpdateSkillPoint();
        // A countdown runs only while time remains and the player is below the cap. Otherwise the
        // timer is cleared and the label shows the count with an empty time part.
        if (PlayerInfo.Instance.skill_point_last_time + MySkillManager.Instance.SKILL_POINT_INTERVAL - ServerTime.Time > 0
            && PlayerInfo.Instance.skill_point < MySkillManager.Instance.MAX_SKILL_POINT)
        {
            TimerCounter.StartCountDown(PlayerInfo.Instance.skill_point_last_time + MySkillManager.Instance.SKILL_POINT_INTERVAL - ServerTime.Time,
                0, UpdateSkillPoint);
        }
        else
        {
            TimerCounter.Reset();
            TimerCounter.NativeTextMesh.text = string.Format(MyLanguageManager.Instance.GetSysText("hero_skillpoint_left"),
                PlayerInfo.Instance.skill_point, string.Empty);
        }
    }

    /// <summary>
    /// Clearing the timer on reset stops a running countdown from calling back into
    /// UpdateSkillPoint.
    /// </summary>
    protected override void _SetReset()
    {
        base._SetReset();
        TimerCounter.Reset();
    }

    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();
        UpdateSkill();
    }
    #endregion

    #region ITutorialActivator
    public HeroInfo Info
    {
        get { return _info; }
    }

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.Heroes_Skill; }
    }

    /// <summary>
    /// Returns false while the grid is empty, since every trigger needs the first item's button.
    /// Otherwise it registers three UI triggers from config.items 0, 1 and 2, all bound to that
    /// same button, so the config must hold at least three items.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        int indexer = 0;
        if (Content.Items.Count == 0)
        {
            return false;
        }
        TutorialTrigger_UI trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[indexer]);
        trigger.UIItem = ((UIHeroSkillItem)Content.Items[0]).Button;
        MyTutorialManager.Instance.RegisterTrigger(trigger);

        indexer++;

        trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[indexer]);
        trigger.UIItem = ((UIHeroSkillItem)Content.Items[0]).Button;
        MyTutorialManager.Instance.RegisterTrigger(trigger);

        indexer++;

        trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[indexer]);
        trigger.UIItem = ((UIHeroSkillItem)Content.Items[0]).Button;
        MyTutorialManager.Instance.RegisterTrigger(trigger);
        return true;
    }

    public void DeactiveTutorialUI()
    {
    }

    #endregion
}



/// <summary>
/// Grid row data for one skill. skill_data is set only for skills the hero has learned; padded
/// entries carry only the config and the hero.
/// </summary>
public class UISkillItem : IGridDataHolder
{
    public proto.p_hero_skill skill_data;
    public SkillLvConfigInfo skill_config;
    public HeroInfo heroInfo;
}
