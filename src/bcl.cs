/// <summary>
/// Empty internal interface, so implementing it requires no members at all.
/// </summary>
internal interface bcl
{
}
