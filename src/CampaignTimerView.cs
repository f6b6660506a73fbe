using Svelto.ECS;

/// <summary>
/// The campaign's timer.
/// </summary>
internal sealed class CampaignTimerView : EntityView
{
    public CampaignTimerData timerData;
}
