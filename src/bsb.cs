/// <summary>
/// Empty sealed class with no members, fields or behaviour of its own.
/// </summary>
internal sealed class bsb
{
}
