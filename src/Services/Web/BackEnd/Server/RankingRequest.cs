using Svelto.ServiceLayer;

namespace Services.Web.BackEnd.Server
{
    /// <summary>
    /// Sends the tier index and answers with the player's ranking.
    /// </summary>
    internal interface RankingRequest : IServiceRequest<int>, IAnswerOnComplete<double>
    {
    }
}
