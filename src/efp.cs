/// <summary>
/// A component slot of weapon and ship entities; no member of it is read.
/// </summary>
internal interface efp
{
}
