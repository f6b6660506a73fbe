using Svelto.Observer;

namespace Simulation.TeamBuff
{
    /// <summary>
    /// Hands a team's buffed cube totals to every observer built on it.
    /// </summary>
    internal sealed class BuffEffectiveDispatcher : Observable<PlayerCubesBuffedDependency>, IDispatchBuffEffective
    {
    }
}
