using UnityEngine;

/// <summary>
/// Moves an entity's transform to the position its source reports.
/// </summary>
internal sealed class MoverService
{
    /// <summary>
    /// The transform goes to the target; the current position follows it, and a teleport is
    /// spent once it is applied.
    /// </summary>
    public void Move(PositionEntityView entityView, ref Vector3 currentPosition, ref Vector3 targetPosition, ref bool isTeleport)
    {
        entityView.transformComponent.T.position = targetPosition;
        currentPosition = targetPosition;
        isTeleport = false;
    }
}
