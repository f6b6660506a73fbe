using Svelto.ECS;

/// <summary>
/// A campaign timer: the time it has counted and the flag that starts and stops it.
/// </summary>
internal interface CampaignTimerData
{
    float __n12f30e7ce60e0a16c1aa3de6();
    void __nf7349f2aa218f440f13fbe8b(float time);
    DispatchOnSet<bool> __n850bb1a077952b2ef2b47236();
}
