/*
 * Observes a FloatObservable, receiving float values through the Svelto observer base.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class FloatObserver : Observer<float>
{
    public FloatObserver(FloatObservable observable) : base(observable)
    {
    }
}
