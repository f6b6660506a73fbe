using Svelto.ServiceLayer;

/// <summary>
/// Saves the clan's details.
/// </summary>
internal interface ClanSaveRequest : IServiceRequest<ClanData>, IAnswerOnComplete
{
}
