namespace Simulation.SinglePlayer
{
    /// <summary>
    /// How an AI agent moves over the nav mesh.
    /// </summary>
    public enum NavMeshAgentType
    {
        GroundUnit,
        AerialUnit
    }

    /// <summary>
    /// The nav mesh area an AI agent moves in.
    /// </summary>
    public enum NavMeshAreaType
    {
        Ground,
        Air
    }
}
