/// <summary>
/// Adds no members to IEventListenerWithData of string, so implementers take on only that contract.
/// </summary>
internal interface ShopService : IEventListenerWithData<string>
{
}
