/// <summary>
/// Whether a game mode is enabled or which lock stops it.
/// </summary>
public enum GameModeAvailabilityState
{
    PlatoonLocked,
    CPUTooLowLocked,
    CPUTooHighLocked,
    PlayerLevelTooLow,
    Enabled,
    FeatureLocked
}
