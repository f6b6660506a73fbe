/// <summary>
/// Empty sealed class with no state and no methods to call.
/// </summary>
internal sealed class bpm
{
}
