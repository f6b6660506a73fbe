using Svelto.ECS;

/// <summary>
/// The campaign of a single player game: its difficulty, its wave counter and its timer (the
/// timer engine reads the campaign built as entity 207).
/// </summary>
internal sealed class CampaignEntityDescriptor : GenericEntityDescriptor<SinglePlayerDifficultyEntityView, CampaignCounterEntityView, CampaignTimerView>
{
}
