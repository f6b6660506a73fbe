/*
 * Observer of string values, attached at construction to the given StringSubject.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class StringObserver : Observer<string>
{
    public StringObserver(StringSubject subject) : base(subject)
    {
    }
}
