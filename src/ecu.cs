/*
 * A ticked Svelto engine that holds a float observable and a view helper observer from
 * construction, and its Tick body is empty.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ecu : IEngine, ITickable
{
    readonly FloatObservable _floatObservable;
    readonly ViewHelperObserver _viewObserver;

    public ecu(FloatObservable floatObservable, ViewHelperObserver viewObserver)
    {
        _floatObservable = floatObservable;
        _viewObserver = viewObserver;
    }

    public void Tick(float deltaSec)
    {
    }
}
