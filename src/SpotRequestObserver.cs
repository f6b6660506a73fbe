/*
 * Observes the int values that the given CommandDispatcher dispatches, adding nothing to its base.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class SpotRequestObserver : Observer<int>
{
    public SpotRequestObserver(CommandDispatcher observable) : base(observable)
    {
    }
}
