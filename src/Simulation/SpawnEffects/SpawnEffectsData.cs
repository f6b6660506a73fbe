using UnityEngine;

namespace Simulation.SpawnEffects
{
    /// <summary>
    /// The effects played when a robot spawns.
    /// </summary>
    internal class SpawnEffectsData : ScriptableObject
    {
    }
}
