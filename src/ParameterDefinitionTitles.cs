/// <summary>
/// Titles of parameter definitions. The text of bfwo is not known from any file.
/// </summary>
internal static class ParameterDefinitionTitles
{
    public static readonly string bfwo;
}
