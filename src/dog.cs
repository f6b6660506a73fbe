using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class dog : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
