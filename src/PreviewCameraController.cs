using Simulation.Hardware.Weapons;

/// <summary>
/// The target the machine preview camera follows.
/// </summary>
internal sealed class PreviewCameraController
{
    TargetType _targetType;
    int _targetId;

    public void SetCameraTarget(TargetType targetType, int targetId)
    {
        _targetType = targetType;
        _targetId = targetId;
    }
}
