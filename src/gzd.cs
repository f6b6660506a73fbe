using Svelto.ServiceLayer;

/// <summary>
/// Reads a clan's info by name.
/// </summary>
internal interface gzd : IServiceRequest<string>, IAnswerOnComplete<ClanUpdateResult>
{
}
