/// <summary>
/// String checks the chat commands use.
/// </summary>
internal static class StringUtility
{
    public static bool IsNullOrWhiteSpace(string text)
    {
        return string.IsNullOrWhiteSpace(text);
    }
}
