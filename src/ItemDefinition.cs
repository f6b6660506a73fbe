using ExitGames.Client.Photon;

/// <summary>
/// One item of a clan answer. The key its name is stored under is the protocol's; it is handed in
/// with SetNameKey before answers are read.
/// </summary>
internal sealed class ItemDefinition
{
    static object _nameKey;

    readonly Hashtable _data;

    ItemDefinition(Hashtable data)
    {
        _data = data;
    }

    public static void SetNameKey(object nameKey)
    {
        _nameKey = nameKey;
    }

    public static ItemDefinition FromData(Hashtable itemData)
    {
        return new ItemDefinition(itemData);
    }

    public string Name
    {
        get { return (string)_data[_nameKey]; }
    }
}
