/// <summary>
/// One item bound to a GUI list, as the items dispatcher sends it.
/// </summary>
internal sealed class ItemBinding
{
}
