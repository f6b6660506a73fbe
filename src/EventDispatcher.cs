using Svelto.Observer;

/// <summary>
/// Tells its observers the item count cap when it changes.
/// </summary>
internal sealed class EventDispatcher : Observable<uint>
{
}
