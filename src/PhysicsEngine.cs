/*
 * A tickable engine whose Tick does nothing with the elapsed seconds.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class PhysicsEngine : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
