/*
 * A ticked Svelto engine whose Tick ignores the elapsed seconds.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class gnv : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
