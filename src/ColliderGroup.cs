using UnityEngine;

/// <summary>
/// One collider of a machine's collision graph.
/// </summary>
internal sealed class ColliderGroup
{
    public readonly Collider collider;

    public ColliderGroup(Collider collider)
    {
        this.collider = collider;
    }
}
