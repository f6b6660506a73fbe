using System.Text;

/// <summary>
/// Drops the control characters from names and texts and trims their ends.
/// </summary>
internal sealed class NameSanitizer
{
    public string Sanitize(string text)
    {
        if (text == null)
            return null;

        StringBuilder builder = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
            if (!char.IsControl(text[i]))
                builder.Append(text[i]);
        return builder.ToString().Trim();
    }

    public string SanitizeText(string text)
    {
        return Sanitize(text);
    }
}
