/*
 * A Svelto engine that keeps the float observable handed to its constructor and does nothing else.
 */
using Svelto.ECS;

internal sealed class bgd : IEngine
{
    readonly FloatObservable _floatObservable;

    public bgd(FloatObservable floatObservable)
    {
        _floatObservable = floatObservable;
    }
}
