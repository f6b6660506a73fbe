/// <summary>
/// Supplies a Unity GameObject and a string name through two accessors.
/// </summary>
internal interface VehicleFuel
{
  UnityEngine.GameObject GetObject();

  string GetName();
}
