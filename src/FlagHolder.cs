/// <summary>
/// Wraps a single mutable boolean so it can be shared by reference.
/// </summary>
internal sealed class FlagHolder
{
  internal bool Enabled;

  internal FlagHolder(bool enabled)
  {
    this.Enabled = enabled;
  }
}
