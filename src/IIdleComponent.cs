/// <summary>
/// Legacy Svelto component, also an IComponentBase, notified through a parameterless OnIdle call.
/// </summary>
internal interface IIdleComponent : IComponentBase, Svelto.ES.Legacy.IComponent
{
  void OnIdle();
}
