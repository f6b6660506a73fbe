/// <summary>
/// Binds to a ScreenState and shows an item card by index and display type.
/// </summary>
internal interface IRealMoneyStoreHandler
{
  void Bind(ScreenState state);

  void ShowItemCard(Mothership.RealMoneyStoreItemCardView view, int index, Mothership.RealMoneyStoreSlotDisplayType displayType);
}
