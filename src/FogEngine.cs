/*
 * Engine that the legacy ticker ticks each frame, passing the seconds since the last tick.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class FogEngine : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
