using Svelto.ServiceLayer;

/// <summary>
/// Fetches the ids of the player's unlocks; the first is the player's level.
/// </summary>
internal interface FetchUnlockTask : IServiceRequest, IAnswerOnComplete<uint[]>
{
}
