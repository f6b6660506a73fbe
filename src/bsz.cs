/// <summary>
/// Empty sealed class that implements the djf interface, which has no members.
/// </summary>
internal sealed class bsz : djf
{
}
