/// <summary>
/// A sealed class with no members, carrying no data of its own.
/// </summary>
internal sealed class ahf
{
}
