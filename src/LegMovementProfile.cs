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
    public float GetIdealHeight() { return idealHeight; }

    /// <summary>Crouch target height.</summary>
    public float GetCrouchHeight() { return crouchHeight; }

    /// <summary>The band around the target height in which the height push scales.</summary>
    public float GetHeightBand() { return heightBand; }

    public float GetLongJumpFactor() { return longJumpFactor; }

    /// <summary>Target height while the leg holds a fixed height.</summary>
    public float GetFixedHeight() { return fixedHeight; }

    public float GetHeightForce() { return heightForce; }

    public float GetMovingHeightForce() { return movingHeightForce; }

    public float GetAnchorForce() { return anchorForce; }

    public float GetHeightDamping() { return heightDamping; }

    public float GetBrakeDamping() { return brakeDamping; }

    public float GetMaxTurnSpeedLocal() { return maxTurnSpeedLocal; }

    public float GetMaxTurnSpeedCamera() { return maxTurnSpeedCamera; }

    /// <summary>How far the target height drops while a leg's drop animation runs.</summary>
    public float GetDropHeight() { return dropHeight; }

    public float GetAirTurnScale() { return airTurnScale; }

    public float GetTurnDamping() { return turnDamping; }

    public float GetTurnDampingScale() { return turnDampingScale; }
}
