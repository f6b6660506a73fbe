using Svelto.ECS;

internal sealed class bag : IEngine
{
    readonly cyd _spotRelay;

    public bag(cyd spotRelay)
    {
        _spotRelay = spotRelay;
    }
}
