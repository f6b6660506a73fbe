namespace Simulation.TeamBuff
{
    /// <summary>
    /// A team's buffed cube totals after a buff: the buffed counter total, the value total and the
    /// multiplier applied.
    /// </summary>
    internal sealed class PlayerCubesBuffedDependency
    {
        public readonly int teamId;
        public readonly int buffedTotal;
        public readonly int valueTotal;
        public readonly float multiplier;

        public PlayerCubesBuffedDependency(int teamId, int buffedTotal, int valueTotal, float multiplier)
        {
            this.teamId = teamId;
            this.buffedTotal = buffedTotal;
            this.valueTotal = valueTotal;
            this.multiplier = multiplier;
        }
    }
}
