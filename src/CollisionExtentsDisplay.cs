using UnityEngine;

/// <summary>
/// A debug component that displays the collision extents of the machine whose map it is given.
/// </summary>
internal sealed class CollisionExtentsDisplay : MonoBehaviour
{
    public MachineMap map;
}
