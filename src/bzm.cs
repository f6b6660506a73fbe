using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class bzm : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
