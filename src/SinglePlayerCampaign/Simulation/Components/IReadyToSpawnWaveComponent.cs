/*
 * A single DispatchOnSet<bool> flag named ReadyToSpawn for wave spawning.
 */
using Svelto.ECS;

namespace SinglePlayerCampaign.Simulation.Components
{
    public interface IReadyToSpawnWaveComponent
    {
        DispatchOnSet<bool> ReadyToSpawn { get; }
    }
}
