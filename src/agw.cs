/// <summary>
/// An internal interface with no members, so implementing it requires no methods.
/// </summary>
internal interface agw
{
}
