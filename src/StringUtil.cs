/// <summary>
/// Small string helpers of the GUI.
/// </summary>
internal static class StringUtil
{
	/// <summary>
	/// The text with its first character upper-cased; null and empty text come back unchanged.
	/// </summary>
	internal static string FirstCharToUpper(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return text;
		}
		return char.ToUpperInvariant(text[0]) + text.Substring(1);
	}
}
