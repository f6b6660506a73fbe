using Svelto.ECS;

internal sealed class gcl : IEngine
{
    readonly duz _inputRouter;

    public gcl(duz inputRouter)
    {
        _inputRouter = inputRouter;
    }
}
