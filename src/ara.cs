/*
 * A Svelto engine that also implements ITickable, with Tick as its only member.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ara : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
