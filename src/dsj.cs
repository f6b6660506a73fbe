/// <summary>
/// Empty sealed class with no members, fields or methods to call.
/// </summary>
internal sealed class dsj
{
}
