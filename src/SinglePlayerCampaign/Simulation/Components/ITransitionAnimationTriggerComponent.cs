/*
 * A single DispatchOnSet<bool> named WaveCompleted for the transition animation trigger.
 */
using Svelto.ECS;

namespace SinglePlayerCampaign.Simulation.Components
{
    public interface ITransitionAnimationTriggerComponent
    {
        DispatchOnSet<bool> WaveCompleted { get; }
    }
}
