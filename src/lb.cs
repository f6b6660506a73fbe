/*
 * A ticked Svelto engine whose Tick ignores the elapsed seconds.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class lb : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
