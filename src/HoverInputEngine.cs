/*
 * An engine that holds the InputProvider it receives at construction.
 */
using Svelto.ECS;

internal sealed class HoverInputEngine : IEngine
{
    readonly InputProvider _inputProvider;

    public HoverInputEngine(InputProvider inputProvider)
    {
        _inputProvider = inputProvider;
    }
}
