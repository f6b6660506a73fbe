using Svelto.ServiceLayer;

namespace Mothership.GUI.Party
{
    /// <summary>
    /// Fills the rows of the player list, with the services that load player data.
    /// </summary>
    internal class PlayerEntryViewHandler
    {
        protected readonly AnswerServices playerDataProvider;
        protected readonly IServiceRequestFactory serviceRequestFactory;

        public PlayerEntryViewHandler(AnswerServices playerDataProvider, IServiceRequestFactory serviceRequestFactory)
        {
            this.playerDataProvider = playerDataProvider;
            this.serviceRequestFactory = serviceRequestFactory;
        }
    }
}
