/// <summary>
/// Loads inventory as an IEnumerator from a list of names and a list of ClanSettingKey keys, and
/// sets per-key item names and descriptions.
/// </summary>
internal interface ClanDataStore
{
  System.Collections.IEnumerator LoadInventory(System.Collections.Generic.List<string> names, System.Collections.Generic.List<ClanSettingKey> keys);

  void SetItemName(ClanSettingKey key, string name);

  void SetItemDescription(ClanSettingKey key, string description);
}
