/*
 * Keeps the charge state and cooldown state it is constructed with and declares no other members.
 */
using Svelto.ECS;

internal sealed class ChargeAndCooldownStateEngine : IEngine
{
    readonly ChargeState _chargeState;
    readonly CooldownState _cooldownState;

    public ChargeAndCooldownStateEngine(ChargeState chargeState, CooldownState cooldownState)
    {
        _chargeState = chargeState;
        _cooldownState = cooldownState;
    }
}
