using Svelto.Observer;

/// <summary>
/// Dispatches the index carried by a dispatch-request command.
/// </summary>
internal sealed class ICommandDispatcher : Observable<int>
{
}
