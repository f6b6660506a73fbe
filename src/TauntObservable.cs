using Svelto.Observer;

/// <summary>
/// Dispatches the taunts that TauntObserver listens to.
/// </summary>
internal sealed class TauntObservable : Observable<TauntEventData>
{
}
