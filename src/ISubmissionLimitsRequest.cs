using Svelto.ServiceLayer;

/// <summary>
/// Fetches the robot submission limits.
/// </summary>
internal interface ISubmissionLimitsRequest : IServiceRequest, IAnswerOnComplete<RobotSubmissionLimits>
{
}
