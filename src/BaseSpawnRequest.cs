using Simulation.Hardware.Weapons;

/// <summary>
/// Asks for a team base to be spawned: the base's number, whether it is the local player's base,
/// its target type, its slot and its stats.
/// </summary>
internal sealed class BaseSpawnRequest
{
    readonly int _baseNumber;
    readonly bool _isLocalPlayerBase;
    readonly TargetType _targetType;
    readonly BaseSlot _slot;
    readonly BaseStats _stats;

    public BaseSpawnRequest(int baseNumber, bool isLocalPlayerBase, TargetType targetType, BaseSlot slot, BaseStats stats)
    {
        _baseNumber = baseNumber;
        _isLocalPlayerBase = isLocalPlayerBase;
        _targetType = targetType;
        _slot = slot;
        _stats = stats;
    }
}
