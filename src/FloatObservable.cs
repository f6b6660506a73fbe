/*
 * Observable that publishes float values, adding nothing to the base Observable.
 */
using Svelto.Command;
using Svelto.Observer;

internal sealed class FloatObservable : Observable<float>
{
    public FloatObservable()
    {
    }
}
