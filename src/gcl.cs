/*
 * A Svelto engine that stores the input source router given to its constructor.
 */
using Svelto.ECS;

internal sealed class gcl : IEngine
{
    readonly InputSourceRouter _inputRouter;

    public gcl(InputSourceRouter inputRouter)
    {
        _inputRouter = inputRouter;
    }
}
