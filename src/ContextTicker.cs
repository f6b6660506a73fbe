using Svelto.Ticker.Legacy;

/// <summary>
/// The context's ticker: ticks the added objects from the engine's frame loop.
/// </summary>
internal sealed class ContextTicker : UnityTicker
{
}
