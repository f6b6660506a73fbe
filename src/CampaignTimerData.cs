using Svelto.ECS;

/// <summary>
/// A campaign timer: the time it has counted and the flag that starts and stops it.
/// </summary>
internal interface CampaignTimerData
{
    float GetElapsedTime();
    void SetTime(float time);
    DispatchOnSet<bool> GetTimerRunning();
}
