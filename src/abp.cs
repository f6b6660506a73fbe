/// <summary>
/// Wraps one CooldownState, given at construction and kept readonly for the object's life.
/// </summary>
internal sealed class abp
{
    readonly CooldownState _cooldownState;

    public abp(CooldownState cooldownState)
    {
        _cooldownState = cooldownState;
    }
}
