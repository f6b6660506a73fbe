using Svelto.ServiceLayer;

/// <summary>
/// A request that sends one int value to the server and answers with no result.
/// </summary>
internal interface IPhotonOperation : IServiceRequest<int>, IAnswerOnComplete
{
}
