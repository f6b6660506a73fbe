using Svelto.ServiceLayer;

/// <summary>
/// Selects the game mode of the player's custom game session; the answer is the server's result code.
/// </summary>
internal interface ICustomGameModeRequest : IServiceRequest<GameModeType>, IAnswerOnComplete<int>
{
}
