using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class fz : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
