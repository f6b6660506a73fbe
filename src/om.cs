/*
 * A Svelto engine that stores the event observable observer given to its constructor.
 */
using Svelto.ECS;

internal sealed class om : IEngine
{
    readonly EventObservableObserver _eventObserver;

    public om(EventObservableObserver eventObserver)
    {
        _eventObserver = eventObserver;
    }
}
