/// <summary>
/// Keeps the ChargeState it is constructed with and declares nothing else.
/// </summary>
internal sealed class ChargeTracker
{
    readonly ChargeState _chargeState;

    public ChargeTracker(ChargeState chargeState)
    {
        _chargeState = chargeState;
    }
}
