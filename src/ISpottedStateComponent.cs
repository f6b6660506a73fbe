using Svelto.ECS;

/// <summary>
/// Whether a machine is spotted, and when its spotting was last checked.
/// </summary>
internal interface ISpottedStateComponent
{
    /// <summary>The spotted flag.</summary>
    DispatchOnSet<bool> __n4fa798b79626853353637e4e();

    /// <summary>The time of the last check.</summary>
    float __nf00a8605d3348ee2940c98c5();

    /// <summary>Stamps the time of the check.</summary>
    void __n6fdf7210ccd4c14a4dfc2b3d(float time);
}
