namespace Simulation.TeamBuff
{
    /// <summary>
    /// The buff multipliers just applied, indexed by player group.
    /// </summary>
    internal struct BuffAppliedSnapshot
    {
        public float[] buffAppliedFromMech;
    }
}
