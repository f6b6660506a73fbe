namespace Simulation.Hardware.Sensors
{
    /// <summary>
    /// Whether a machine is spotted, and the team that spotted it.
    /// </summary>
    internal interface IMachineSpotComponent
    {
        bool IsSpotted { get; }
        int SpotterTeamId { get; }
    }
}
