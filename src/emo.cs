/*
 * A Svelto engine that is also ticked, and its Tick ignores the elapsed seconds.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class emo : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
