internal sealed class aiu : sc
{
    readonly fun _bindingsSource;

    public aiu(fun bindingsSource)
    {
        _bindingsSource = bindingsSource;
    }

    public IEventBus BuildEventBus()
    {
        return new ServiceEventBus(_bindingsSource);
    }
}
