/// <summary>
/// Empty sealed class that implements the bqu interface, which has no members.
/// </summary>
internal sealed class dmy : bqu
{
}
