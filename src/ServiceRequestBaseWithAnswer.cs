using Svelto.ServiceLayer;

/// <summary>
/// Analytics request logging the counter increment of a range.
/// </summary>
internal interface ServiceRequestBaseWithAnswer : IServiceRequest<IntRange>, IAnswerOnComplete
{
}
