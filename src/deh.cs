using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class deh : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
