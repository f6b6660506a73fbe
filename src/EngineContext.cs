internal sealed class EngineContext
{
    readonly grd _engineData;

    public EngineContext(grd engineData)
    {
        _engineData = engineData;
    }
}
