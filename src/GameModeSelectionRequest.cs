using Svelto.ServiceLayer;

/// <summary>
/// Fetches the player's custom game session. Initialize makes the next execution ask the server
/// again instead of answering from the last session read.
/// </summary>
internal interface GameModeSelectionRequest : IServiceRequest, IAnswerOnComplete<GameModeSelectionResponse>
{
    void Initialize();
}
