/// <summary>
/// A sealed class with an empty body, so its instances hold nothing.
/// </summary>
internal sealed class atn
{
}
