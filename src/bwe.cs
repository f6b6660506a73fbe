using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class bwe : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
