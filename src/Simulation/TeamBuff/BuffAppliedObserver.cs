using Svelto.Observer;
using Svelto.Observer.IntraNamespace;

namespace Simulation.TeamBuff
{
    /// <summary>
    /// Hears each application of team buffs.
    /// </summary>
    internal sealed class BuffAppliedObserver : Observer<BuffAppliedSnapshot>
    {
        public BuffAppliedObserver(Observable<BuffAppliedSnapshot> observable) : base(observable)
        {
        }
    }
}
