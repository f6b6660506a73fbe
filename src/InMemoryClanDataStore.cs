using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps the clan's item names and descriptions by key; LoadInventory hands back the names set so
/// far with their keys.
/// </summary>
internal sealed class InMemoryClanDataStore : ClanDataStore
{
    readonly Dictionary<ClanSettingKey, string> _names = new Dictionary<ClanSettingKey, string>();
    readonly Dictionary<ClanSettingKey, string> _descriptions = new Dictionary<ClanSettingKey, string>();

    public IEnumerator LoadInventory(List<string> names, List<ClanSettingKey> keys)
    {
        foreach (KeyValuePair<ClanSettingKey, string> item in _names)
        {
            keys.Add(item.Key);
            names.Add(item.Value);
        }
        yield break;
    }

    public void SetItemName(ClanSettingKey key, string name)
    {
        _names[key] = name;
    }

    public void SetItemDescription(ClanSettingKey key, string description)
    {
        _descriptions[key] = description;
    }
}
