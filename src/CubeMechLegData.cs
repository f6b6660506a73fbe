using UnityEngine;

/// <summary>
/// The per-leg state the leg driver reads and writes every step.
/// </summary>
internal sealed class CubeMechLegData
{
    /// <summary>Set once the leg's positions have been initialised.</summary>
    public bool mtj;
    /// <summary>Where the foot stands now.</summary>
    public Vector3 mtl;
    /// <summary>The target height.</summary>
    public float mtm;
    /// <summary>The leg's velocity.</summary>
    public Vector3 mtn;
    /// <summary>The leg's velocity of the step before.</summary>
    public Vector3 mto;
    /// <summary>The speed blend, 0 standing to 1 at full speed.</summary>
    public float mtp;
    /// <summary>Time the foot has been on the ground.</summary>
    public float mtq;
    /// <summary>Where the foot stood the step before.</summary>
    public Vector3 mtr;
    /// <summary>The leg is in a long jump.</summary>
    public bool mtt;
    /// <summary>The leg is anchored at mtw.</summary>
    public bool mtv;
    public Vector3 mtw;
    /// <summary>The ground normal of the step before and the one now.</summary>
    public Vector3 mtx = Vector3.up;
    public Vector3 mty = Vector3.up;
    /// <summary>Height of the leg above the ground.</summary>
    public float mtz = float.MaxValue;
    /// <summary>The leg holds its fixed height.</summary>
    public bool muc;
    /// <summary>The leg does not push the body along.</summary>
    public bool mud;
    /// <summary>The leg is crouching.</summary>
    public bool mue;
    /// <summary>The leg applies no forces.</summary>
    public bool muf;
    /// <summary>The long-jump push has ended.</summary>
    public bool mun;

    public CubeFace face;

    bool _grounded;
    bool _jumping;

    public bool muv()
    {
        return _grounded;
    }

    public void muw(bool grounded)
    {
        _grounded = grounded;
    }

    public bool mup()
    {
        return _jumping;
    }

    public void muq(bool jumping)
    {
        _jumping = jumping;
        if (jumping == false)
            mun = false;
    }

    /// <summary>
    /// A leg can jump when it stands on the ground.
    /// </summary>
    public bool muz()
    {
        return _grounded;
    }

    public CubeFace mut()
    {
        return face;
    }
}
