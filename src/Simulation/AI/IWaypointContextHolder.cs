namespace Simulation.AI
{
    /// <summary>
    /// The patrol paths laid out for the NPCs of one team.
    /// </summary>
    internal interface IWaypointContextHolder
    {
        int NPCTeamId { get; }
        PathNode[] Paths { get; }
    }
}
