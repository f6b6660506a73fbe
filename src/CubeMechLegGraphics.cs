using UnityEngine;

/// <summary>
/// The leg's animation state: the running animation's time and whether a drop is playing.
/// </summary>
internal sealed class CubeMechLegGraphics : MonoBehaviour
{
    /// <summary>A drop animation is playing.</summary>
    public bool job;
    /// <summary>A jump was started and the jump animation should play.</summary>
    public bool joe;

    float _animationTime;

    /// <summary>
    /// The time of the running animation.
    /// </summary>
    public float GetAnimationTime()
    {
        return _animationTime;
    }

    void Update()
    {
        if (joe)
        {
            joe = false;
            _animationTime = 0f;
            return;
        }
        _animationTime += Time.deltaTime;
    }
}
