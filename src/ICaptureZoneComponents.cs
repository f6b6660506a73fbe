/// <summary>
/// The radius of a capture zone.
/// </summary>
internal interface ICaptureRadiusComponent
{
    float GetRadius();
}

/// <summary>
/// What the local player is doing in a capture zone.
/// </summary>
internal interface ICaptureStateComponent
{
    CaptureState GetState();
    void SetState(CaptureState state);
}
