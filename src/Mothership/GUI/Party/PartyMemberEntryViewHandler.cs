using Svelto.ServiceLayer;

namespace Mothership.GUI.Party
{
    /// <summary>
    /// Fills the party member rows; it also listens to the party events on its own event bus.
    /// </summary>
    internal sealed class PartyMemberEntryViewHandler : PlayerEntryViewHandler
    {
        readonly IEventBus _eventBus;

        public PartyMemberEntryViewHandler(AnswerServices playerDataProvider, IServiceRequestFactory serviceRequestFactory, IEventBus eventBus)
            : base(playerDataProvider, serviceRequestFactory)
        {
            _eventBus = eventBus;
        }
    }
}
