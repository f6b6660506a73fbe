using Svelto.ServiceLayer;

/// <summary>
/// Reads a clan's info by name.
/// </summary>
internal interface IClanInfoByNameRequest : IServiceRequest<string>, IAnswerOnComplete<ClanUpdateResult>
{
}
