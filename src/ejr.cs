/// <summary>
/// Empty sealed class that implements the beh interface, which has no members.
/// </summary>
internal sealed class ejr : beh
{
}
