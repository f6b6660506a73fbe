// Stand-in for the Svelto framework (Svelto.Observer): the listener delegate. Written from the calls in src/.
namespace Svelto.Observer
{
    /// <summary>A listener of an observer; the value is passed by reference as dispatched.</summary>
    public delegate void ObserverAction<T>(ref T parameter);
}
