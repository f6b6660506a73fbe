internal sealed class aiu : sc
{
    readonly fun _bindingsSource;

    public aiu(fun bindingsSource)
    {
        _bindingsSource = bindingsSource;
    }

    public IEventBus __na7fe85e85df89227544d51af()
    {
        return new ServiceEventBus(_bindingsSource);
    }
}
