using Simulation.SinglePlayerCampaign.DataTypes;

/// <summary>
/// The robots of one campaign difficulty's waves.
/// </summary>
internal sealed class WaveGroup
{
    public readonly WaveRobot[] robots;

    public WaveGroup(WaveRobot[] robots)
    {
        this.robots = robots;
    }
}
