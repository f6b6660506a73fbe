using Svelto.ECS;

/// <summary>
/// Whether a machine is spotted, and when its spotting was last checked.
/// </summary>
internal interface ISpottedStateComponent
{
    /// <summary>The spotted flag.</summary>
    DispatchOnSet<bool> GetSpotted();

    /// <summary>The time of the last check.</summary>
    float GetLastSpotCheckTime();

    /// <summary>Stamps the time of the check.</summary>
    void SetLastSpotCheckTime(float time);
}
