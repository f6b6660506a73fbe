using Svelto.ServiceLayer;

namespace SinglePlayerCampaign.RunningState.ServicesLayer
{
    /// <summary>
    /// Fetches every game mode definition.
    /// </summary>
    internal interface IGameRequest : IServiceRequest, IAnswerOnComplete<GameModeInfo>
    {
    }
}
