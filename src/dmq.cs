using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class dmq : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
