using UnityEngine;

namespace Simulation.AI
{
    /// <summary>
    /// One waypoint of an NPC patrol path, placed in the scene.
    /// </summary>
    internal sealed class PathNode : MonoBehaviour
    {
    }
}
