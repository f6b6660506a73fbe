/// <summary>
/// A sealed class with an empty body and no base type besides object.
/// </summary>
internal sealed class axn
{
}
