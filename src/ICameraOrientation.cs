/// <summary>
/// Supplies the camera orientation as a Unity Quaternion through one accessor.
/// </summary>
internal interface ICameraOrientation
{
  UnityEngine.Quaternion GetCameraOrientation();
}
