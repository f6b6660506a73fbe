using Simulation;
using UnityEngine;

/// <summary>
/// The main beam of an EMP effect: plays its animation at a set speed and knows its pool.
/// </summary>
public sealed class EmpMainBeamBehaviour : MonoBehaviour
{
    EmpMainBeamPool _pool;

    public void SetAnimationSpeed(float speed)
    {
        Animation beamAnimation = GetComponent<Animation>();
        if (beamAnimation == null)
            return;
        foreach (AnimationState state in beamAnimation)
            state.speed = speed;
    }

    public void SetPool(EmpMainBeamPool pool)
    {
        _pool = pool;
    }
}
