/// <summary>
/// The localised string table. Its entries are data that the project's files do not hold, so it
/// starts empty; a key with no entry is given back as it stands (encoded keys included).
/// </summary>
internal sealed class StringTable : StringTableBase<StringTable>
{
    public string GetString(string key)
    {
        return key;
    }

    /// <summary>
    /// Takes the string key plus a replaceKey and replaceValue pair for substitution.
    /// </summary>
    public string GetReplaceString(string key, string replaceKey, string replaceValue)
    {
        string text = GetString(key);

        if (text == null || string.IsNullOrEmpty(replaceKey))
            return text;

        return text.Replace(replaceKey, replaceValue ?? string.Empty);
    }
}
