/// <summary>
/// A warning shown on a name tag.
/// </summary>
internal class NameTagWarning
{
}
