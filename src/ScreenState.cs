/// <summary>
/// Store screen state: loaded and changed callbacks taking a bool, a bundle count and indexed
/// bundle lookup per slot display type, and an IEnumerator bundle loader.
/// </summary>
internal interface ScreenState
{
  void OnLoaded(System.Action<bool> callback);

  void OnChanged(System.Action<bool> callback);

  Mothership.RealMoneyStoreItemBundle GetBundle(int index, Mothership.RealMoneyStoreSlotDisplayType displayType);

  int GetBundleCount(Mothership.RealMoneyStoreSlotDisplayType displayType);

  System.Collections.IEnumerator LoadBundles();
}
