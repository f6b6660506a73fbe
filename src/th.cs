/*
 * A Svelto engine that stores the input provider supplied to its constructor.
 */
using Svelto.ECS;

internal sealed class th : IEngine
{
    readonly InputProvider _inputProvider;

    public th(InputProvider inputProvider)
    {
        _inputProvider = inputProvider;
    }
}
