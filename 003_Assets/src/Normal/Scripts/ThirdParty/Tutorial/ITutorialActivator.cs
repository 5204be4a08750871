/// <summary>
/// A UI or scene object that can start a tutorial (MyTutorialManager matches TutorialConfig.ui with ActivatorID).
/// </summary>
public interface ITutorialActivator
{
    TutorialActivatorID ActivatorID { get; }

    /// <summary>
    /// Called with a config whose ui matches this activator's ActivatorID.
    /// </summary>
    bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e);
}
