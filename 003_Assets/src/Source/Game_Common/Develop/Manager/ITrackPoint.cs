/// <summary>
/// A red dot kept by MyTrackPointManager.
/// </summary>
public interface ITrackPoint
{
    /// <summary>
    /// Read-only here, so nothing holding an ITrackPoint can change its kind.
    /// </summary>
    TrackPointType TrackType { get; }

    bool Disposed { get; }

    void Detect();
}
