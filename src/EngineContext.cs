/// <summary>
/// Keeps the engine context data given at construction and nothing else.
/// </summary>
internal sealed class EngineContext
{
    readonly EngineContextData _engineData;

    public EngineContext(EngineContextData engineData)
    {
        _engineData = engineData;
    }
}
