using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// A shot that met no target: who fired what, where it landed and on which layer.
/// </summary>
internal sealed class ImpactCommand : SerializableBase
{
    public int shooterId;
    public ItemDescriptor itemDescriptor;
    public Vector3 point;
    public Vector3 normal;
    public bool showEffect;
    public bool hitSelf;
    public int layer;
    public TargetType targetType;

    public void Init(int shooterId, ItemDescriptor itemDescriptor, Vector3 point, Vector3 normal, bool showEffect, bool hitSelf, int layer, TargetType targetType)
    {
        this.shooterId = shooterId;
        this.itemDescriptor = itemDescriptor;
        this.point = point;
        this.normal = normal;
        this.showEffect = showEffect;
        this.hitSelf = hitSelf;
        this.layer = layer;
        this.targetType = targetType;
    }
}
