/// <summary>
/// Joins two pieces into one string.
/// </summary>
internal static class FastConcatUtility
{
    public static string FastConcat<T>(T first, T second)
    {
        return string.Concat(first, second);
    }
}
