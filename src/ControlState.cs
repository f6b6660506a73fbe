/// <summary>
/// A component slot of an entity view; no member of it is read.
/// </summary>
internal interface ControlState
{
}
