/// <summary>
/// Store item card view: shown or hidden, an optional discount header taking discount and original
/// price, item text with a highlight flag, an icon per slot display type, and premium-days,
/// cosmetic-credit or robit-bundle detail setters.
/// </summary>
internal interface IItemCardView
{
  void Show();

  void Hide();

  void HideDiscountHeader();

  void ShowDiscountHeader(float discount, float originalPrice);

  void SetItemInfo(string name, string description, string price, string currency, bool highlighted);

  void SetItemIcon(Mothership.RealMoneyStoreSlotDisplayType displayType);

  void ConfigurePremiumDetails(bool isPremium, int days);

  void ConfigureCosmeticCreditDetails(string details);

  void ConfigureRobitBundleDetails(string details);
}
