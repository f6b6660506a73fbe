using Svelto.Observer;

/// <summary>
/// Tells its observers that a frame ran.
/// </summary>
internal sealed class FrameDispatcher : Observable
{
}
