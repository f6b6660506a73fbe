/// <summary>
/// Listener of the lobby's battle found event.
/// </summary>
internal interface MatchFoundEvent : IEventListenerWithData<JoinRequest>
{
}
