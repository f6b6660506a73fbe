/// <summary>
/// Contract for a service driving a MinimapView: bound to the view, shown or hidden, and fed zoom,
/// bounds, texture, camera, markers, a position with visibility, and a center. Callers register
/// zoom and rotation callbacks, toggle visibility per int layer, and call Reset.
/// </summary>
internal interface BaseVisualsService
{
  void Bind(MinimapView view);

  void Show();

  void Hide();

  void SetZoom(float zoom);

  void OnZoomChanged(System.Action<float> callback);

  void OnRotationChanged(System.Action<float> callback);

  void SetBounds(UnityEngine.Vector3 min, UnityEngine.Vector3 max);

  void SetTexture(UnityEngine.Texture texture);

  void SetVisibleLayer(bool visible, int layer);

  bool IsLayerVisible(int layer);

  void SetCamera(Simulation.SimulationCamera camera);

  void SetMarker(UnityEngine.Vector3 position, int type);

  void SetPosition(UnityEngine.Vector3 position, bool visible);

  void SetCenter(UnityEngine.Vector3 center);

  void SetInteractable(bool interactable);

  void Reset();
}
