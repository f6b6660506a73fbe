/// <summary>
/// Exposes a read-only integer raycastLayer value for callers to read.
/// </summary>
internal interface IRaycastLayer
{
  int raycastLayer { get; }
}
