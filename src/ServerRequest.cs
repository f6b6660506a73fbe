using Svelto.ServiceLayer;

/// <summary>
/// Analytics request sending one string.
/// </summary>
internal interface ServerRequest : IServiceRequest<string>, IAnswerOnComplete
{
}
