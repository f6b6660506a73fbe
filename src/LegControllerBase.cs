using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the mech legs of one body: keeps the legs, their shared settings and the ground state of
/// each leg; the driver adds the input and the forces.
/// </summary>
internal abstract class LegControllerBase
{
    /// <summary>The legs.</summary>
    protected readonly List<CubeMechLeg> atvx = new List<CubeMechLeg>();
    /// <summary>The body the legs push.</summary>
    protected readonly Rigidbody atvy;
    /// <summary>Every leg applies its share of the forces: one over the number of legs.</summary>
    protected float atvz = 1f;
    /// <summary>A jump launch is pending.</summary>
    protected bool atwa;
    /// <summary>Countdown that clears the jump state of grounded legs.</summary>
    protected float atwb;
    /// <summary>The countdown's start value.</summary>
    protected float atwc;
    /// <summary>The physics layer of the legs' colliders.</summary>
    protected int atwd;
    /// <summary>Jump height.</summary>
    protected float atwm;
    /// <summary>Move force.</summary>
    protected float atwn;
    /// <summary>Turn torque with camera controls.</summary>
    protected float atwo;
    /// <summary>Turn torque with local controls.</summary>
    protected float atwp;
    /// <summary>The largest damping force.</summary>
    protected float atwq;

    protected LegControllerBase(Rigidbody body, ConfigData config, bool isLocalPlayer)
    {
        atvy = body;
    }

    public virtual void OnLegAdded(CubeMechLeg leg)
    {
        atvx.Add(leg);
        for (int i = 0; i < leg.colliders.Length; i++)
        {
            if (leg.colliders[i] != null)
                leg.colliders[i].gameObject.layer = atwd;
        }
    }

    public virtual void OnLegRemoved(CubeMechLeg leg)
    {
        atvx.Remove(leg);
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
    protected void atwt(float deltaTime)
    {
        for (int i = 0; i < atvx.Count; i++)
        {
            CubeMechLeg leg = atvx[i];
            CubeMechLegData legData = leg.legData;
            if (legData.muf)
                continue;
            Vector3 origin = leg.footIKTransform != null ? leg.footIKTransform.position : leg.transform.position;
            float range = leg.movement.alrj() + leg.movement.alrl();
            RaycastHit hit;
            if (Physics.Raycast(origin + leg.transform.up * range, -leg.transform.up, out hit, range * 2f, LegControllerMode.GroundLayerMask))
            {
                legData.mtz = hit.distance - range;
                legData.mtx = legData.mty;
                legData.mty = hit.normal;
            }
            else
            {
                legData.mtz = float.MaxValue;
            }
        }
    }

    /// <summary>
    /// Keeps how long the foot has stood on the ground.
    /// </summary>
    protected void atwu(CubeMechLeg leg, float deltaTime)
    {
        CubeMechLegData legData = leg.legData;
        legData.mtq = legData.muv() ? legData.mtq + deltaTime : 0f;
        if (leg.legGraphics != null)
            leg.legGraphics.job = legData.muv() == false && legData.mup() == false;
    }

    /// <summary>
    /// The speed blend: the leg's speed along its forward axis over its top speed.
    /// </summary>
    protected void atwv(CubeMechLeg leg)
    {
        CubeMechLegData legData = leg.legData;
        legData.mtp = Mathf.Clamp01(Mathf.Abs(Vector3.Dot(legData.mtn, leg.forward)) / leg.maxSpeed);
    }

    /// <summary>
    /// The leg is grounded while it stands within one height band over its target height.
    /// </summary>
    protected void atww(CubeMechLeg leg)
    {
        CubeMechLegData legData = leg.legData;
        legData.muw(legData.mtz <= legData.mtm + leg.movement.alrl());
    }

    /// <summary>
    /// The leg's velocity from the foot's movement since the step before.
    /// </summary>
    protected void atwx(CubeMechLeg leg, float deltaTime)
    {
        CubeMechLegData legData = leg.legData;
        legData.mto = legData.mtn;
        legData.mtn = atvy.GetPointVelocity(leg.position);
    }

    /// <summary>
    /// Moves the stored foot positions on by one step.
    /// </summary>
    protected void atwy(CubeMechLeg leg, float deltaTime)
    {
        CubeMechLegData legData = leg.legData;
        legData.mtr = legData.mtl;
        legData.mtl = leg.footIKTransform.position;
    }

    /// <summary>
    /// Each frame: the share of the forces goes to the valid legs only.
    /// </summary>
    protected void atxh()
    {
        int validLegs = 0;
        for (int i = 0; i < atvx.Count; i++)
        {
            if (atvx[i].isValid)
                validLegs++;
        }
        atvz = validLegs > 0 ? 1f / validLegs : 0f;
    }

    /// <summary>
    /// After a leg is added or removed: the shared settings are the legs' averages.
    /// </summary>
    protected void atxi()
    {
        atwm = 0f;
        atwn = 0f;
        atwo = 0f;
        atwp = 0f;
        atwq = 0f;
        atwc = 0f;
        int count = atvx.Count;
        if (count == 0)
            return;
        for (int i = 0; i < count; i++)
        {
            LegMovementProfile movement = atvx[i].movement;
            atwm += movement.jumpHeight;
            atwn += movement.moveForce;
            atwo += movement.turnTorqueCamera;
            atwp += movement.turnTorqueLocal;
            atwq += movement.maxDampingForce;
            atwc += movement.jumpStateTime;
        }
        atwm /= count;
        atwn /= count;
        atwo /= count;
        atwp /= count;
        atwq /= count;
        atwc /= count;
        atxh();
    }
}
