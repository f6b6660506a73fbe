/// <summary>
/// One item listed by a component.
/// </summary>
internal class ItemEntry2
{
}
