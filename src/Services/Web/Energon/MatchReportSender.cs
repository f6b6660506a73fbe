using Svelto.ServiceLayer;

namespace Services.Web.Energon
{
    /// <summary>
    /// Sends the report made when the match starts.
    /// </summary>
    internal interface MatchReportSender : IServiceRequest<MatchReportData>, IAnswerOnComplete
    {
    }
}
