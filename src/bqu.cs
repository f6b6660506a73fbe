/// <summary>
/// Empty internal interface that declares no members for implementers to supply.
/// </summary>
internal interface bqu
{
}
