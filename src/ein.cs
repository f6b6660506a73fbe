/*
 * A ticked object whose Tick takes the elapsed seconds and does no work.
 */
using Svelto.Ticker.Legacy;

internal sealed class ein : ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
