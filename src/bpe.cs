/// <summary>
/// Empty sealed class that defines no members, fields or behaviour of its own.
/// </summary>
internal sealed class bpe
{
}
