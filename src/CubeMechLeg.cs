using UnityEngine;

/// <summary>
/// A mech leg cube: its colliders, foot, movement settings and the state its driver keeps.
/// Colliders: 0 standing, 1 walking off the ground, 2 while the legs are disabled.
/// </summary>
internal sealed class CubeMechLeg : MonoBehaviour
{
    public Collider[] colliders = new Collider[3];
    public Transform footIKTransform;
    public CubeMechLegGraphics legGraphics;
    public LegMovementProfile legMovement = new LegMovementProfile();

    public int minRequiredItems;
    public float minItemsModifierVal = 1f;
    public float maxSpeed = 10f;
    public float tiltForce;
    public float supportRadius = 1f;
    public float validLegRadius = 1f;
    public float DecelerationMultiplier = 1f;
    public float startOfDropTime;

    public bool isValid = true;
    public bool isHidden;
    public float minItemsModifier = 1f;

    public readonly CubeMechLegData legData = new CubeMechLegData();

    public Vector3 position;
    public Vector3 forcePoint;
    public Vector3 updatedForcePoint;
    public Vector3 up;
    public Vector3 down;
    public Vector3 forward;
    public Vector3 back;
    public Vector3 right;
    public Vector3 left;

    public LegMovementProfile movement
    {
        get { return legMovement; }
    }

    /// <summary>
    /// Reads the leg's position and axes from its transform once per step.
    /// </summary>
    public void UpdateCachedValues()
    {
        Transform t = transform;
        position = t.position;
        forcePoint = position;
        up = t.up;
        down = -up;
        forward = t.forward;
        back = -forward;
        right = t.right;
        left = -right;
    }
}
