/// <summary>
/// An entity view component of a cube entity. Its views read no member of it.
/// </summary>
internal interface CubeComponent2
{
}
