/// <summary>
/// Prop activator view attached to a MothershipPropActivator; it exposes a position, a name setter,
/// state getter and setter, and an IEnumerator Activate routine.
/// </summary>
internal interface IPropActivatorView
{
  void Attach(Mothership.MothershipPropActivator activator);

  UnityEngine.Vector3 GetPosition();

  System.Collections.IEnumerator Activate();

  void SetPropName(string name);

  PropActivatorState GetState();

  void SetState(PropActivatorState state);
}
