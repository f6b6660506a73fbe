/// <summary>
/// Empty sealed class that holds no state and declares no methods.
/// </summary>
internal sealed class jr
{
}
