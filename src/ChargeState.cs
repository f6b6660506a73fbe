/// <summary>
/// An empty class whose instances are handed to ChargeAndCooldownStateEngine and ChargeTracker.
/// </summary>
internal sealed class ChargeState
{
}
