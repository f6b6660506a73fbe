/// <summary>
/// Holds one Unity Vector3 value with a getter and a setter.
/// </summary>
internal interface IVectorHolder
{
  UnityEngine.Vector3 GetVector();

  void SetVector(UnityEngine.Vector3 vector);
}
