/// <summary>
/// Legacy Svelto component, also an IComponentBase, that can be switched on or off via SetEnabled.
/// </summary>
internal interface ComponentBase3 : IComponentBase, Svelto.ES.Legacy.IComponent
{
  void SetEnabled(bool enabled);
}
