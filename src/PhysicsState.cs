/// <summary>
/// Holds a single read-write float named progress for implementers to keep.
/// </summary>
internal interface PhysicsState
{
  float progress { get; set; }
}
