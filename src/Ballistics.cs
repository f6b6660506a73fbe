using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// Converts between a target's grid positions and the space of its body. One grid cell is one
/// unit of the body's local space.
/// </summary>
internal static class Ballistics
{
    /// <summary>
    /// The grid position a local position falls in.
    /// </summary>
    public static Int3 GetGridPosition(Vector3 localPosition, TargetType targetType)
    {
        return new Int3(Mathf.RoundToInt(localPosition.x), Mathf.RoundToInt(localPosition.y), Mathf.RoundToInt(localPosition.z));
    }

    /// <summary>
    /// The world position of a block of the target whose body is given.
    /// </summary>
    public static Vector3 GetBlockPosition(BlockData block, Rigidbody body, TargetType targetType)
    {
        Int3 grid = block.gridCell;
        Vector3 local = new Vector3(grid.x, grid.y, grid.z);
        if (body == null)
            return local;
        return body.position + body.rotation * local;
    }
}
