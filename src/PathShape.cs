using UnityEngine;

/// <summary>
/// The shape of a whole part graph: the bounds that take in every node added to it.
/// </summary>
internal sealed class PathShape
{
    public Bounds bounds;
}
