/// <summary>
/// Legacy Svelto component, also an IComponentBase, exposing a parameterless Reset method.
/// </summary>
internal interface IResetComponent : IComponentBase, Svelto.ES.Legacy.IComponent
{
  void Reset();
}
