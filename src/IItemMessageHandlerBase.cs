/// <summary>
/// Base of the item message handlers.
/// </summary>
internal interface IItemMessageHandlerBase
{
}
