/// <summary>
/// One step of a tutorial (TutorialTrigger_UI / _Story / _Building), driven by MyTutorialManager.
/// </summary>
public interface ITutorialTrigger
{
    /// <summary>
    /// Readable and writable through the interface, so the driver can give a step its config.
    /// </summary>
    TutorialTriggerConfig TriggerConfig { get; set; }

    void ActiveTrigger();

    void DeactiveTrigger();

    void Dispose();

    void ApplyDisplay(TutorialDisplayBase display);

    void UpdateTrigger();

    bool Execute();

    bool Valid(TutorialActionType action);
}
