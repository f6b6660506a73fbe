using UnityEngine;

namespace Simulation.Hardware.Cosmetic.Trail
{
    /// <summary>
    /// A cosmetic vapour trail of a cube; counted against the machine's trail limit.
    /// </summary>
    internal sealed class VaporTrailRendererSimRef : MonoBehaviour
    {
    }
}
