using Svelto.ServiceLayer;

/// <summary>
/// Changes one setting of the player's custom game session; the answer tells whether the server
/// took it.
/// </summary>
internal interface IAdjustCustomGameConfigRequest : IServiceRequest<AdjustCustomGameConfigRequestDependancy>, IAnswerOnComplete<CustomGameConfigChangeResult>
{
}
