/// <summary>
/// The events of the chat's state machine that carry data.
/// </summary>
internal enum ChatFsmEvent
{
}
