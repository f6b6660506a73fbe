using System;

/// <summary>
/// The movement settings of a mech leg: heights, forces, damping and turn limits.
/// </summary>
[Serializable]
internal sealed class LegMovementProfile
{
    public float idealHeight = 2f;
    public float crouchHeight = 1f;
    public float heightBand = 0.5f;
    public float longJumpFactor = 1f;
    public float fixedHeight = 2f;
    public float heightForce = 100f;
    public float movingHeightForce = 20f;
    public float anchorForce = 50f;
    public float heightDamping = 10f;
    public float brakeDamping = 10f;
    public float maxTurnSpeedLocal = 2f;
    public float maxTurnSpeedCamera = 3f;
    public float dropHeight = 0.5f;
    public float airTurnScale = 0.5f;
    public float turnDamping = 1f;
    public float turnDampingScale = 1f;
    public float longJumpForce;
    public float jumpHeight = 2f;
    public float moveForce = 100f;
    public float turnTorqueCamera = 5f;
    public float turnTorqueLocal = 5f;
    public float maxDampingForce = 100f;
    public float jumpStateTime = 0.5f;

    /// <summary>Standing target height.</summary>
    public float alrj() { return idealHeight; }

    /// <summary>Crouch target height.</summary>
    public float alrk() { return crouchHeight; }

    /// <summary>The band around the target height in which the height push scales.</summary>
    public float alrl() { return heightBand; }

    public float alrm() { return longJumpFactor; }

    /// <summary>Target height while the leg holds a fixed height.</summary>
    public float alrn() { return fixedHeight; }

    public float alro() { return heightForce; }

    public float alrp() { return movingHeightForce; }

    public float alrq() { return anchorForce; }

    public float alrr() { return heightDamping; }

    public float alrs() { return brakeDamping; }

    public float alru() { return maxTurnSpeedLocal; }

    public float alrv() { return maxTurnSpeedCamera; }

    /// <summary>How far the target height drops while a leg's drop animation runs.</summary>
    public float alrx() { return dropHeight; }

    public float alry() { return airTurnScale; }

    public float alsa() { return turnDamping; }

    public float alsb() { return turnDampingScale; }
}
