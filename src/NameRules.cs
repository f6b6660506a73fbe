/// <summary>
/// The rules names and descriptions typed by players must keep.
/// </summary>
internal static class NameRules
{
    /// <summary>
    /// Trims the text, then tells whether it holds anything but letters, digits, spaces,
    /// underscores and hyphens.
    /// </summary>
    public static bool ContainsSpecialCharacters(ref string text)
    {
        if (text == null)
            return false;

        text = text.Trim();
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (!char.IsLetterOrDigit(c) && c != ' ' && c != '_' && c != '-')
                return true;
        }
        return false;
    }

    public static bool TrimAndCheckSpecialCharacters(ref string text)
    {
        return ContainsSpecialCharacters(ref text);
    }
}
