using Svelto.Observer;

/// <summary>
/// Dispatches the index carried by a request command to the observers built on it.
/// </summary>
internal sealed class CommandDispatcher : Observable<int>
{
}
