/*
 * An engine that holds the ForceLimiter it receives at construction.
 */
using Svelto.ECS;

internal sealed class HoverEngine : IEngine
{
    readonly ForceLimiter _forceLimiter;

    public HoverEngine(ForceLimiter forceLimiter)
    {
        _forceLimiter = forceLimiter;
    }
}
