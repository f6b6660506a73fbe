using Svelto.ServiceLayer;

/// <summary>
/// Lobby login request; answers whether queueing is skipped.
/// </summary>
internal interface LoginRequest : IServiceRequest, IAnswerOnComplete<bool>
{
}
