/*
 * An engine ticked each frame whose Tick ignores the elapsed time.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class CursorEngine : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
