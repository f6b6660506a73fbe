internal sealed class abp
{
    readonly dcs _cooldownState;

    public abp(dcs cooldownState)
    {
        _cooldownState = cooldownState;
    }
}
