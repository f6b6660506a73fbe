/*
 * Counter whose value is a Svelto DispatchOnSet<int>, paired with a plain settable maximum.
 */
using Svelto.ECS;

namespace SinglePlayerCampaign.Simulation.Components
{
    public interface ICounterComponent
    {
        DispatchOnSet<int> counterValue { get; }
        int maxValue { get; set; }
    }
}
