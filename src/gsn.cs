/// <summary>
/// A static class whose ResetStatics method has an empty body and resets nothing.
/// </summary>
internal static class gsn
{
    public static void ResetStatics()
    {
    }
}
