/*
 * A ticked object whose Tick takes the elapsed seconds and does no work with them.
 */
using Svelto.Ticker.Legacy;

internal sealed class bfu : ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
