/// <summary>
/// Listens for events carrying an InventoryResponse, adding no members of its own.
/// </summary>
internal interface InventoryService : IEventListenerWithData<InventoryResponse>
{
}
