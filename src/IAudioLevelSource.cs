/// <summary>
/// Exposes a read-only integer audioLevel value for callers to query.
/// </summary>
internal interface IAudioLevelSource
{
  int audioLevel { get; }
}
