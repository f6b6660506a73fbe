using Svelto.ServiceLayer;

/// <summary>
/// Sends the report of a robot upload.
/// </summary>
internal interface aur : IServiceRequest<dqm>, IAnswerOnComplete
{
}
