namespace Simulation.Hardware.Weapons
{
    /// <summary>
    /// What a hit or a lock-on is aimed at. Player is the default.
    /// </summary>
    internal enum TargetType
    {
        Player,
        TeamBase,
        EqualizerCrystal,
        FusionShield,
        Environment,
        CapturePoint
    }
}
