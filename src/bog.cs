/// <summary>
/// Empty sealed class with no fields, no members and no behaviour.
/// </summary>
internal sealed class bog
{
}
