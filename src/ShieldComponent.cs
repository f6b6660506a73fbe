/// <summary>
/// Exposes a read-only integer level value for callers to query.
/// </summary>
internal interface ShieldComponent
{
  int level { get; }
}
