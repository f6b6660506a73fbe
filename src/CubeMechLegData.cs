using UnityEngine;

/// <summary>
/// The per-leg state the leg driver reads and writes every step.
/// </summary>
internal sealed class CubeMechLegData
{
    /// <summary>Set once the leg's positions have been initialised.</summary>
    public bool isInitialised;
    /// <summary>Where the foot stands now.</summary>
    public Vector3 footPosition;
    /// <summary>The target height.</summary>
    public float targetHeight;
    /// <summary>The leg's velocity.</summary>
    public Vector3 velocity;
    /// <summary>The leg's velocity of the step before.</summary>
    public Vector3 previousVelocity;
    /// <summary>The speed blend, 0 standing to 1 at full speed.</summary>
    public float speedBlend;
    /// <summary>Time the foot has been on the ground.</summary>
    public float groundedTime;
    /// <summary>Where the foot stood the step before.</summary>
    public Vector3 previousFootPosition;
    /// <summary>The leg is in a long jump.</summary>
    public bool isLongJumping;
    /// <summary>The leg is anchored at anchorPosition.</summary>
    public bool isAnchored;
    public Vector3 anchorPosition;
    /// <summary>The ground normal of the step before and the one now.</summary>
    public Vector3 previousGroundNormal = Vector3.up;
    public Vector3 groundNormal = Vector3.up;
    /// <summary>Height of the leg above the ground.</summary>
    public float heightAboveGround = float.MaxValue;
    /// <summary>The leg holds its fixed height.</summary>
    public bool holdsFixedHeight;
    /// <summary>The leg does not push the body along.</summary>
    public bool moveForcesDisabled;
    /// <summary>The leg is crouching.</summary>
    public bool isCrouching;
    /// <summary>The leg applies no forces.</summary>
    public bool forcesDisabled;
    /// <summary>The long-jump push has ended.</summary>
    public bool longJumpEnded;

    public CubeFace face;

    bool _grounded;
    bool _jumping;

    public bool IsGrounded()
    {
        return _grounded;
    }

    public void SetGrounded(bool grounded)
    {
        _grounded = grounded;
    }

    public bool IsJumping()
    {
        return _jumping;
    }

    public void SetJumping(bool jumping)
    {
        _jumping = jumping;
        if (jumping == false)
            longJumpEnded = false;
    }

    /// <summary>
    /// A leg can jump when it stands on the ground.
    /// </summary>
    public bool CanJump()
    {
        return _grounded;
    }

    public CubeFace GetFace()
    {
        return face;
    }
}
