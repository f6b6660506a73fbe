using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// The blocks of one target a shot damaged, and who fired it.
/// </summary>
internal sealed class HitCommand : SerializableBase
{
    public int shooterId;
    public int targetId;
    public readonly List<HitTarget> targets = new List<HitTarget>();
    public int layer;
    public TargetType targetType;

    /// <summary>
    /// The hit targets are copied, so the caller may reuse its list.
    /// </summary>
    public void Init(int shooterId, int targetId, List<HitTarget> targets, int layer, TargetType targetType)
    {
        this.shooterId = shooterId;
        this.targetId = targetId;
        this.targets.Clear();
        this.targets.AddRange(targets);
        this.layer = layer;
        this.targetType = targetType;
    }
}
