using UnityEngine;

/// <summary>
/// Reads positions from entity components.
/// </summary>
internal static class PositionUtil
{
    public static Vector3 GetPosition(OwnerComponent transformComponent)
    {
        return transformComponent.T.position;
    }
}
