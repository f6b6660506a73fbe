/// <summary>
/// Exposes a read-only gravity vector as a Unity Vector3 value.
/// </summary>
internal interface IGravitySource
{
  UnityEngine.Vector3 gravity { get; }
}
