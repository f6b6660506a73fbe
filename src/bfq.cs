/*
 * A Svelto engine that stores the force limiter and input provider given at construction, and it
 * declares no methods.
 */
using Svelto.ECS;

internal sealed class bfq : IEngine
{
    readonly ForceLimiter _forceLimiter;
    readonly InputProvider _inputProvider;

    public bfq(ForceLimiter forceLimiter, InputProvider inputProvider)
    {
        _forceLimiter = forceLimiter;
        _inputProvider = inputProvider;
    }
}
