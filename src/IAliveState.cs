/// <summary>
/// Exposes a single read-write alive flag for implementers to keep.
/// </summary>
internal interface IAliveState
{
  bool alive { get; set; }
}
