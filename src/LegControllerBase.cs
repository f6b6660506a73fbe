using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the mech legs of one body: keeps the legs, their shared settings and the ground state of
/// each leg; the driver adds the input and the forces.
/// </summary>
internal abstract class LegControllerBase
{
    /// <summary>The legs.</summary>
    protected readonly List<CubeMechLeg> legs = new List<CubeMechLeg>();
    /// <summary>The body the legs push.</summary>
    protected readonly Rigidbody rigidbody;
    /// <summary>Every leg applies its share of the forces: one over the number of legs.</summary>
    protected float forceShare = 1f;
    /// <summary>A jump launch is pending.</summary>
    protected bool jumpLaunchPending;
    /// <summary>Countdown that clears the jump state of grounded legs.</summary>
    protected float jumpStateCountdown;
    /// <summary>The countdown's start value.</summary>
    protected float averageJumpStateTime;
    /// <summary>The physics layer of the legs' colliders.</summary>
    protected int legColliderLayer;
    /// <summary>Jump height.</summary>
    protected float averageJumpHeight;
    /// <summary>Move force.</summary>
    protected float averageMoveForce;
    /// <summary>Turn torque with camera controls.</summary>
    protected float averageCameraTurnTorque;
    /// <summary>Turn torque with local controls.</summary>
    protected float averageLocalTurnTorque;
    /// <summary>The largest damping force.</summary>
    protected float averageMaxDampingForce;

    protected LegControllerBase(Rigidbody body, ConfigData config, bool isLocalPlayer)
    {
        rigidbody = body;
    }

    public virtual void OnLegAdded(CubeMechLeg leg)
    {
        legs.Add(leg);
        for (int i = 0; i < leg.colliders.Length; i++)
        {
            if (leg.colliders[i] != null)
                leg.colliders[i].gameObject.layer = legColliderLayer;
        }
    }

    public virtual void OnLegRemoved(CubeMechLeg leg)
    {
        legs.Remove(leg);
    }

    public abstract void StepPhysics(float deltaTime);

    public abstract void AdvanceLegs(float deltaTime);

    public abstract void ResetStep();

    internal abstract void SetInputLocked(bool locked);

    internal abstract void EnterActiveMode();

    internal abstract void EnterPassiveMode();

    /// <summary>
    /// The physics step: measures how high each leg stands above the ground.
    /// </summary>
    protected void MeasureGroundDistances(float deltaTime)
    {
        for (int i = 0; i < legs.Count; i++)
        {
            CubeMechLeg leg = legs[i];
            CubeMechLegData legData = leg.legData;
            if (legData.forcesDisabled)
                continue;
            Vector3 origin = leg.footIKTransform != null ? leg.footIKTransform.position : leg.transform.position;
            float range = leg.movement.GetIdealHeight() + leg.movement.GetHeightBand();
            RaycastHit hit;
            if (Physics.Raycast(origin + leg.transform.up * range, -leg.transform.up, out hit, range * 2f, LegControllerMode.GroundLayerMask))
            {
                legData.heightAboveGround = hit.distance - range;
                legData.previousGroundNormal = legData.groundNormal;
                legData.groundNormal = hit.normal;
            }
            else
            {
                legData.heightAboveGround = float.MaxValue;
            }
        }
    }

    /// <summary>
    /// Keeps how long the foot has stood on the ground.
    /// </summary>
    protected void UpdateGroundedTime(CubeMechLeg leg, float deltaTime)
    {
        CubeMechLegData legData = leg.legData;
        legData.groundedTime = legData.IsGrounded() ? legData.groundedTime + deltaTime : 0f;
        if (leg.legGraphics != null)
            leg.legGraphics.job = legData.IsGrounded() == false && legData.IsJumping() == false;
    }

    /// <summary>
    /// The speed blend: the leg's speed along its forward axis over its top speed.
    /// </summary>
    protected void UpdateSpeedBlend(CubeMechLeg leg)
    {
        CubeMechLegData legData = leg.legData;
        legData.speedBlend = Mathf.Clamp01(Mathf.Abs(Vector3.Dot(legData.velocity, leg.forward)) / leg.maxSpeed);
    }

    /// <summary>
    /// The leg is grounded while it stands within one height band over its target height.
    /// </summary>
    protected void UpdateGroundedState(CubeMechLeg leg)
    {
        CubeMechLegData legData = leg.legData;
        legData.SetGrounded(legData.heightAboveGround <= legData.targetHeight + leg.movement.GetHeightBand());
    }

    /// <summary>
    /// The leg's velocity from the foot's movement since the step before.
    /// </summary>
    protected void UpdateLegVelocity(CubeMechLeg leg, float deltaTime)
    {
        CubeMechLegData legData = leg.legData;
        legData.previousVelocity = legData.velocity;
        legData.velocity = rigidbody.GetPointVelocity(leg.position);
    }

    /// <summary>
    /// Moves the stored foot positions on by one step.
    /// </summary>
    protected void UpdateFootPositions(CubeMechLeg leg, float deltaTime)
    {
        CubeMechLegData legData = leg.legData;
        legData.previousFootPosition = legData.footPosition;
        legData.footPosition = leg.footIKTransform.position;
    }

    /// <summary>
    /// Each frame: the share of the forces goes to the valid legs only.
    /// </summary>
    protected void UpdateForceShare()
    {
        int validLegs = 0;
        for (int i = 0; i < legs.Count; i++)
        {
            if (legs[i].isValid)
                validLegs++;
        }
        forceShare = validLegs > 0 ? 1f / validLegs : 0f;
    }

    /// <summary>
    /// After a leg is added or removed: the shared settings are the legs' averages.
    /// </summary>
    protected void AverageLegSettings()
    {
        averageJumpHeight = 0f;
        averageMoveForce = 0f;
        averageCameraTurnTorque = 0f;
        averageLocalTurnTorque = 0f;
        averageMaxDampingForce = 0f;
        averageJumpStateTime = 0f;
        int count = legs.Count;
        if (count == 0)
            return;
        for (int i = 0; i < count; i++)
        {
            LegMovementProfile movement = legs[i].movement;
            averageJumpHeight += movement.jumpHeight;
            averageMoveForce += movement.moveForce;
            averageCameraTurnTorque += movement.turnTorqueCamera;
            averageLocalTurnTorque += movement.turnTorqueLocal;
            averageMaxDampingForce += movement.maxDampingForce;
            averageJumpStateTime += movement.jumpStateTime;
        }
        averageJumpHeight /= count;
        averageMoveForce /= count;
        averageCameraTurnTorque /= count;
        averageLocalTurnTorque /= count;
        averageMaxDampingForce /= count;
        averageJumpStateTime /= count;
        UpdateForceShare();
    }
}
