/// <summary>
/// A sealed class with no fields or methods, deriving only from object.
/// </summary>
internal sealed class aaf
{
}
