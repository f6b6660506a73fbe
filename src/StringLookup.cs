/// <summary>
/// Stands behind the project's numbered strings. The strings themselves are not part of the
/// project's files, so each number gives back its own decimal text: the same number always gives
/// the same text and different numbers never collide.
/// </summary>
internal static class StringLookup
{
    public static string Get(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string iiz(int id)
    {
        return Get(id);
    }

    public static string GetString(int id)
    {
        return Get(id);
    }
}
