using Svelto.ServiceLayer;

/// <summary>
/// Start-up request validating the client's authentication key.
/// </summary>
internal interface ServerAnswerService : IServiceRequest, IAnswerOnComplete
{
}
