namespace Simulation.TeamBuff
{
    /// <summary>
    /// Hands on a team's buffed cube totals.
    /// </summary>
    internal interface IDispatchBuffEffective
    {
        void Dispatch(ref PlayerCubesBuffedDependency totals);
    }
}
