/// <summary>
/// Base of the server event handlers: the code of the event each one handles.
/// </summary>
internal abstract class EventCodeBase
{
    public abstract int EventCode { get; }
}
