/// <summary>
/// An event listener with string data; it adds no members.
/// </summary>
internal interface PartyService : IEventListenerWithData<string>
{
}
