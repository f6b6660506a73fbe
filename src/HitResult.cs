using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// What a physics query met: where, the surface normal there, and what kind of target it was.
/// </summary>
internal struct HitResult
{
    public bool hasHit;
    public Vector3 point;
    public Vector3 normal;
    public TargetType targetType;
    public bool hitSelf;
    public bool targetDead;
}
