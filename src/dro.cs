/*
 * A Svelto engine that stores the input provider given to its constructor.
 */
using Svelto.ECS;

internal sealed class dro : IEngine
{
    readonly InputProvider _inputProvider;

    public dro(InputProvider inputProvider)
    {
        _inputProvider = inputProvider;
    }
}
