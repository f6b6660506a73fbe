using Svelto.ServiceLayer;

namespace Services.Web.BackEnd.Stats
{
    /// <summary>
    /// Reads the local player's stats.
    /// </summary>
    internal interface PlayerStatsRequest : IServiceRequest, IAnswerOnComplete<PlayerStatsResult>
    {
    }
}
