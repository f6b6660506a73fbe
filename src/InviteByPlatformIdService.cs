using Svelto.ServiceLayer;

/// <summary>
/// Resolves a platform name into the ids an invite is sent to.
/// </summary>
internal interface InviteByPlatformIdService : IServiceRequest<string>, IAnswerOnComplete<PlatformNameResolutionResponse>
{
}
