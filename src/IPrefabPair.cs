/// <summary>
/// Provides two Unity GameObject prefabs through first and second accessors.
/// </summary>
internal interface IPrefabPair
{
  UnityEngine.GameObject GetFirstPrefab();

  UnityEngine.GameObject GetSecondPrefab();
}
