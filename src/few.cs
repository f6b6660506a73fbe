/*
 * A ticked Svelto engine that stores an axn fire state, and its Tick body is empty.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class few : IEngine, ITickable
{
    readonly axn _fireState;

    public few(axn fireState)
    {
        _fireState = fireState;
    }

    public void Tick(float deltaSec)
    {
    }
}
