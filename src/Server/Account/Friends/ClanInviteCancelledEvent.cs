namespace Server.Account.Friends
{
    /// <summary>
    /// Listener of a cancelled clan invite; it gets the invites that remain.
    /// </summary>
    internal interface ClanInviteCancelledEvent : IEventListenerWithData<HeaderDto[]>
    {
    }
}
