using UnityEngine;

namespace Simulation
{
    /// <summary>
    /// The script that controls the battle camera.
    /// </summary>
    internal class SimulationCamera : MonoBehaviour
    {
    }
}
