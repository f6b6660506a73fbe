/// <summary>
/// A sealed CubeComponent subclass that adds no members of its own.
/// </summary>
internal sealed class byy : CubeComponent
{
}
