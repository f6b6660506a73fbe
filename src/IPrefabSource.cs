/// <summary>
/// Provides a prefab, an effect prefab and a string name for callers.
/// </summary>
internal interface IPrefabSource
{
  UnityEngine.GameObject GetPrefab();

  UnityEngine.GameObject GetEffectPrefab();

  string GetName();
}
