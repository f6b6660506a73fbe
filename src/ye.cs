using Svelto.ECS;

internal sealed class ye : IEngine
{
    readonly InputProvider _inputProvider;

    public ye(InputProvider inputProvider)
    {
        _inputProvider = inputProvider;
    }
}
