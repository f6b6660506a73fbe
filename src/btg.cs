/// <summary>
/// Empty sealed class that implements the euu interface, which declares no members.
/// </summary>
internal sealed class btg : euu
{
}
