/*
 * Wraps a BoolObservable in an Observer of bool values and adds nothing.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class BoolObserver : Observer<bool>
{
    public BoolObserver(BoolObservable observable) : base(observable)
    {
    }
}
