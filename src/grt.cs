/*
 * A Svelto engine that stores the fib stat feed given to its constructor.
 */
using Svelto.ECS;

internal sealed class grt : IEngine
{
    readonly fib _statFeed;

    public grt(fib statFeed)
    {
        _statFeed = statFeed;
    }
}
