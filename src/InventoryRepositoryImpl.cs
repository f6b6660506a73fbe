/// <summary>
/// Implements InventoryRepository, which declares no members, and adds none of its own.
/// </summary>
internal sealed class InventoryRepositoryImpl : InventoryRepository
{
}
