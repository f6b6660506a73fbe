using UnityEngine;

/// <summary>
/// One cube of a graph node: its bounds and its mass.
/// </summary>
internal sealed class PartGraphCube
{
    public readonly Bounds bounds;
    public readonly float mass;

    public PartGraphCube(Bounds bounds, float mass)
    {
        this.bounds = bounds;
        this.mass = mass;
    }
}
