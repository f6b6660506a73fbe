/*
 * A ticked object whose Tick body is empty and uses no delta.
 */
using Svelto.Ticker.Legacy;

internal sealed class eqi : ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
