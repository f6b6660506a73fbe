/// <summary>
/// A sealed class with no members beyond those every object has.
/// </summary>
internal sealed class InputSource
{
}
