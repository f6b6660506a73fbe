using Svelto.Observer;

/// <summary>
/// Dispatches the spotted state of machines.
/// </summary>
internal sealed class SpottedStateObservable : Observable<PlayerSpottedState>
{
}
