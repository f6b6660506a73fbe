/// <summary>
/// Empty internal interface, so its implementers owe no members at all.
/// </summary>
internal interface beh
{
}
