using Svelto.ServiceLayer;

/// <summary>
/// Fetches the maps allowed in custom games, per game mode.
/// </summary>
internal interface AllowedMapsRequest : IServiceRequest, IAnswerOnComplete<CustomGamesAllowedMapsData>
{
}
