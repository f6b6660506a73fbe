/// <summary>
/// Base of the cube components handed to the legacy engines root.
/// </summary>
internal abstract class CubeComponent : Svelto.ES.Legacy.IComponent
{
}
