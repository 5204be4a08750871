/// <summary>
/// Kinds of red dots (MyTrackPointManager); serialized by name in prefabs (TrackPointBase.Type).
/// </summary>
public enum TrackPointType
{
    /// <summary>
    /// Members are serialized by name, so renaming one breaks the prefabs that use it.
    /// </summary>
    Heroes,
    Equips,
    Chest,
    Sign,
    Tasks,
    Achievement,
    Todolist,
    Mailbox,
    Activity,
    Charge,
    FirstCharge,
    FirstChargeButton,
    VipGift,
    Guild,
    Chat,
}
