using Svelto.ServiceLayer;

/// <summary>
/// Fetches how many robots the player has uploaded and how many may be uploaded.
/// </summary>
internal interface IRobotUploadsRequest : IServiceRequest, IAnswerOnComplete<RobotUploadQuota>
{
}
