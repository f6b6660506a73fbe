using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ecu : IEngine, ITickable
{
    readonly FloatObservable _floatObservable;
    readonly xu _viewObserver;

    public ecu(FloatObservable floatObservable, xu viewObserver)
    {
        _floatObservable = floatObservable;
        _viewObserver = viewObserver;
    }

    public void Tick(float deltaSec)
    {
    }
}
