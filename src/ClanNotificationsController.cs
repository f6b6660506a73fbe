using System;
using Mothership.GUI.Social;
using Server.Account.Friends;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;

/// <summary>
/// Fills the clan notifications box with the clan invites that wait for an answer: loaded when the
/// box gets its view, listed again when one is cancelled. Lets go of its view and its events when
/// the context shuts down.
/// </summary>
internal sealed class ClanNotificationsController : IWaitForFrameworkDestruction
{
    [Inject] internal IServiceRequestFactory RequestFactory { private get; set; }
    [Inject] internal MessageBrokerFactory EventBuses { private get; set; }

    NotificationsBoxView _view;
    IEventBus _eventBus;

    public void SetView(NotificationsBoxView view)
    {
        _view = view;
        _eventBus = EventBuses.CreateEventBus();
        _eventBus.Subscribe<ClanInviteCancelledEvent, HeaderDto[]>(ShowInvites, null);
        RequestFactory.Create<ServiceRequest>().SetAnswer(new ServiceAnswer<HeaderDto[]>(ShowInvites)).Execute();
    }

    void ShowInvites(HeaderDto[] invites)
    {
        _view.ShowNotifications(Array.ConvertAll(invites, invite => invite.clanName));
    }

    public void OnFrameworkDestroyed()
    {
        _view = null;
        _eventBus.Dispose();
    }
}
