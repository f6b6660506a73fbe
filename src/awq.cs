/*
 * Tickable without being an engine: it implements ITickable alone.
 */
using Svelto.Ticker.Legacy;

internal sealed class awq : ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
