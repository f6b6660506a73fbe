using Svelto.Observer.IntraNamespace;

/// <summary>
/// Observes the taunts dispatched by the taunt source.
/// </summary>
internal sealed class TauntObserver : Observer<TauntEventData>
{
    public TauntObserver(TauntObservable observable) : base(observable)
    {
    }
}
