/*
 * Runs a story dialogue as a tutorial trigger. SetTalk and SetEvent must run before ApplyDisplay,
 * which passes the event's Params as the hero for id -2, loads the talk into the TutorialStory and
 * shows it if hidden. Each Valid call advances one line.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;


public class TutorialTrigger_Story:ITutorialTrigger
{
    private TutorialStory _story;
    private StoryTalkConfig _talk;
    private TutorialEvent _event;
    public void ActiveTrigger()
    {
    }

    public void DeactiveTrigger()
    {
    }

    public TutorialTriggerConfig TriggerConfig
    {
        get;
        set;
    }

    public void Dispose()
    {
    }

    public void ApplyDisplay(TutorialDisplayBase display)
    {
        _story = display as TutorialStory;
        _story.SetTriggerHero(_event.Params);
        _story.SetContent(_talk);
        if(_story.IsShow==false)
        _story.Show();
    }

    public void SetTalk(StoryTalkConfig config)
    {
        _talk = config;
    }

    public void UpdateTrigger()
    {
    }

    public bool Execute()
    {
        return true;
    }

    public bool Valid(TutorialActionType action)
    {
        // Advances the dialogue and reports true only when no line was left. With three lines, the
        // first shows on ApplyDisplay, and later Valid calls return false, false, then true.
        return !_story.Next();
    }

    public void SetEvent(TutorialEvent e)
    {
        _event = e;
    }
}
