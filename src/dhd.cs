using Svelto.ECS;

internal sealed class dhd : IEngine
{
    readonly gfv _chargeState;
    readonly dcs _cooldownState;

    public dhd(gfv chargeState, dcs cooldownState)
    {
        _chargeState = chargeState;
        _cooldownState = cooldownState;
    }
}
