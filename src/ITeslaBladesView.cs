/// <summary>
/// Exposes the read-only parent GameObject of the tesla blades for callers.
/// </summary>
internal interface ITeslaBladesView
{
  UnityEngine.GameObject teslaBladesParentGameObject { get; }
}
