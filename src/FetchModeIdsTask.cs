using Svelto.ServiceLayer;

/// <summary>
/// Fetches the ids of the game modes the player can enter.
/// </summary>
internal interface FetchModeIdsTask : IServiceRequest, IAnswerOnComplete<uint[]>
{
}
