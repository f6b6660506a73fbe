/*
 * Tickable that is not an engine, to which the legacy ticker passes elapsed seconds on each tick.
 */
using Svelto.Ticker.Legacy;

internal sealed class ForceLimiter : ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
