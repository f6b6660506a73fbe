/// <summary>
/// Legacy component for a map ping: reads initial colour and scale, camera distance and the
/// colour-decrease and scale-up percentages, then writes scale, primary and secondary colours and a
/// label.
/// </summary>
internal interface IMapPing : Svelto.ES.Legacy.IComponent
{
  UnityEngine.Color GetMapPingInitialColor();

  UnityEngine.Vector3 GetMapPingInitialScale();

  float GetCameraDistance();

  float GetDecresingColorPercentage();

  float GetScalingUpPercentage();

  void SetMapPingScale(UnityEngine.Vector3 scale);

  void SetMapPingColor(UnityEngine.Color color, UnityEngine.Color secondaryColor);

  void SetMapPingLabel(string label);
}
