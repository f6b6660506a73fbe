/// <summary>
/// An empty class with no fields, methods or state of its own.
/// </summary>
internal sealed class ScreenContext
{
}
