/// <summary>
/// Holds two Vector3 positions, A and B, each readable and settable.
/// </summary>
internal interface IVectorPair
{
  UnityEngine.Vector3 GetPositionA();

  void SetPositionA(UnityEngine.Vector3 position);

  UnityEngine.Vector3 GetPositionB();

  void SetPositionB(UnityEngine.Vector3 position);
}
