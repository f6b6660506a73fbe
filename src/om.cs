using Svelto.ECS;

internal sealed class om : IEngine
{
    readonly xo _eventObserver;

    public om(xo eventObserver)
    {
        _eventObserver = eventObserver;
    }
}
