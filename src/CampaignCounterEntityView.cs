using SinglePlayerCampaign.Simulation.Components;
using Svelto.ECS;

/// <summary>
/// The campaign's wave counter.
/// </summary>
internal sealed class CampaignCounterEntityView : EntityView
{
    public ICounterComponent counterValue;
}
