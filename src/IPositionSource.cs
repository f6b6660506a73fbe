/// <summary>
/// Provides a Vector3 position and a Byte3 byte offset through two accessors.
/// </summary>
internal interface IPositionSource
{
  UnityEngine.Vector3 GetPosition();

  Byte3 GetByteOffset();
}
