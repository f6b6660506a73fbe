/// <summary>
/// Empty internal interface that declares no members for implementers.
/// </summary>
internal interface dyu
{
}
