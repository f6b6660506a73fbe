using Svelto.ServiceLayer;

/// <summary>
/// Sends the report of a robot upload.
/// </summary>
internal interface IRobotUploadReportRequest : IServiceRequest<RobotUploadReportData>, IAnswerOnComplete
{
}
