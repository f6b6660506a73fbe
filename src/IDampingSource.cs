/// <summary>
/// Exposes a read-only float angularDamping value for callers to read.
/// </summary>
internal interface IDampingSource
{
  float angularDamping { get; }
}
