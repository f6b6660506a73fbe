/// <summary>
/// Stores one Unity GameObject reference that callers can read and replace.
/// </summary>
internal interface IGameObjectHolder
{
  UnityEngine.GameObject GetGameObject();

  void SetGameObject(UnityEngine.GameObject gameObject);
}
