using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// The damage a shot did to a target: the first block hit, the hit point as an offset from that
/// block, and the normal there.
/// </summary>
internal sealed class DamageCommand : SerializableBase
{
    public BlockData block;
    public int shooterId;
    public int targetId;
    public TargetType targetType;
    public ItemDescriptor itemDescriptor;
    public Vector3 offset;
    public Vector3 normal;
    public int shotIndex;

    public void Init(BlockData block, int shooterId, int targetId, TargetType targetType, ItemDescriptor itemDescriptor, Vector3 offset, Vector3 normal, int shotIndex)
    {
        this.block = block;
        this.shooterId = shooterId;
        this.targetId = targetId;
        this.targetType = targetType;
        this.itemDescriptor = itemDescriptor;
        this.offset = offset;
        this.normal = normal;
        this.shotIndex = shotIndex;
    }
}
