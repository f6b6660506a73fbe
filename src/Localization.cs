/// <summary>
/// Looks text up by key in the shared string table.
/// </summary>
internal static class Localization
{
    public static string Get(string key, bool fallBackToKey)
    {
        string text = StringTableBase<StringTable>.Instance.GetString(key);

        if (text == null && fallBackToKey)
            return key;

        return text;
    }
}
