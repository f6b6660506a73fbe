/*
 * A Svelto engine that keeps the input provider passed to its constructor.
 */
using Svelto.ECS;

internal sealed class ggf : IEngine
{
    readonly InputProvider _inputProvider;

    public ggf(InputProvider inputProvider)
    {
        _inputProvider = inputProvider;
    }
}
