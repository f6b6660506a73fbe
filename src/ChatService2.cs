/// <summary>
/// A listener whose data is a ChatResponse; it adds no members.
/// </summary>
internal interface ChatService2 : IEventListenerWithData<ChatResponse>
{
}
