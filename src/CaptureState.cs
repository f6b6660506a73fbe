/// <summary>
/// What the local player is doing at a capture point, as the HUD shows it.
/// </summary>
internal enum CaptureState
{
    None,
    Capturing,
    Contested,
    Defending,
    PlayerBase,
    PlayerVehicle
}
