/// <summary>
/// Base of the tuning components handed to the legacy engines root.
/// </summary>
internal abstract class ComponentBase : Svelto.ES.Legacy.IComponent
{
}
