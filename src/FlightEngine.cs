/*
 * Engine that the legacy ticker calls each frame with the elapsed seconds.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class FlightEngine : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
