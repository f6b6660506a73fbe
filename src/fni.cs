/// <summary>
/// Empty sealed class that implements the bcl interface, which has no members.
/// </summary>
internal sealed class fni : bcl
{
}
