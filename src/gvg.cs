using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class gvg : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
