/*
 * An observer of ftw values whose constructor only passes its observable to the base Observer.
 */
using Svelto.Observer;
using Svelto.Observer.IntraNamespace;

internal sealed class bqk : Observer<ftw>
{
    public bqk(Observable<ftw> observable) : base(observable)
    {
    }
}
