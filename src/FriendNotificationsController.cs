using System.Collections.Generic;
using Mothership.GUI.Social;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;

/// <summary>
/// Fills the friend notifications box: the notifications sent to it, then the friend invites that
/// wait for an answer (loaded when the box gets its view, listed again when one arrives). Lets go
/// of its view and its events when the context shuts down.
/// </summary>
internal sealed class FriendNotificationsController : IWaitForFrameworkDestruction
{
    [Inject] internal IServiceRequestFactory RequestFactory { private get; set; }
    [Inject] internal MessageBrokerFactory EventBuses { private get; set; }
    [Inject] internal ObserverHub Notifications { private get; set; }

    readonly List<string> _notifications = new List<string>();
    IList<Friend> _friends = new Friend[0];
    NotificationsBoxView _view;
    IEventBus _eventBus;

    public void SetView(NotificationsBoxView view)
    {
        _view = view;
        _eventBus = EventBuses.CreateEventBus();
        _eventBus.Subscribe<FriendsChangedEvent, FriendInviteEventData>(invite => ShowInvites(invite.Friends), null);
        Notifications.AddAction(OnNotification);
        RequestFactory.Create<GetFriendsRequest>().SetAnswer(new ServiceAnswer<FriendList>(list => ShowInvites(list.Friends))).Execute();
    }

    void OnNotification(ref IconChangeInfo notification)
    {
        _notifications.Add(notification.text);
        ShowInvites(_friends);
    }

    void ShowInvites(IList<Friend> friends)
    {
        _friends = friends;
        List<string> lines = new List<string>(_notifications);
        foreach (Friend friend in friends)
            if (friend.InviteStatus == FriendInviteStatus.InvitePending)
                lines.Add(friend.Name);
        _view.ShowNotifications(lines);
    }

    public void OnFrameworkDestroyed()
    {
        _view = null;
        _eventBus.Dispose();
        Notifications.RemoveAction(OnNotification);
    }
}
