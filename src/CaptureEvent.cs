/// <summary>
/// What happened at a capture point.
/// </summary>
internal enum CaptureEvent
{
    Spawn,
    CaptureStarted,
    CaptureStoppedNoAttackers,
    CaptureStoppedByDefenders,
    CaptureLocked,
    CaptureUnlocked,
    SegmentCompleted,
    CaptureCompleted
}
