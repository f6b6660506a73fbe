/// <summary>
/// A hit event source with no members; a HitTracker holds one.
/// </summary>
internal sealed class HitEventSource
{
}
