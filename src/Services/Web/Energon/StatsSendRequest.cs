using Svelto.ServiceLayer;

namespace Services.Web.Energon
{
    /// <summary>
    /// Sends the report made when the match ends.
    /// </summary>
    internal interface StatsSendRequest : IServiceRequest<MatchStatsReport>, IAnswerOnComplete
    {
    }
}
