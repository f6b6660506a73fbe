/// <summary>
/// Titles of parameter definitions. The text of ParameterBaseTitle is not known from any file.
/// </summary>
internal static class ParameterDefinitionTitles
{
    public static readonly string ParameterBaseTitle;
}
