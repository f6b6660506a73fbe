using Services.Web.Photon;
using Svelto.ServiceLayer;

namespace Services.Web.Generic
{
    /// <summary>
    /// Sends the player's global analytics parameters.
    /// </summary>
    internal interface AnalyticsRequest : IServiceRequest<PlayerAnalyticsGlobalParametersData>, IAnswerOnComplete
    {
    }
}
