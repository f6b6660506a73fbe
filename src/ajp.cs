/// <summary>
/// A sealed subclass of fem that adds no members, so it can be passed wherever a fem is expected,
/// such as abw's constructor.
/// </summary>
internal sealed class ajp : fem
{
}
