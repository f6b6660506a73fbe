/// <summary>
/// A listener of events that carry a string; it adds no members.
/// </summary>
internal interface FriendService : IEventListenerWithData<string>
{
}
