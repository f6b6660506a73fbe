using Svelto.ServiceLayer;

/// <summary>
/// Fetches the robot submission limits.
/// </summary>
internal interface byt : IServiceRequest, IAnswerOnComplete<dau>
{
}
