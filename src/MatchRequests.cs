using Svelto.ServiceLayer;

/// <summary>
/// Reads the game mode parameters of the current battle.
/// </summary>
internal interface GameModeRequest2 : IServiceRequest, IAnswerOnComplete<GameModeResult>
{
}

/// <summary>
/// Reads the auto-heal settings of the current custom game.
/// </summary>
internal interface HealthSettingsRequest : IServiceRequest, IAnswerOnComplete<AutoRegenHealthSettingsData>
{
}

/// <summary>
/// Reads the item set (the tier boundaries).
/// </summary>
internal interface ItemSetRequest : IServiceRequest, IAnswerOnComplete<ItemSetResult>
{
}
