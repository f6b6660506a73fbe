/*
 * A Svelto engine that keeps the float observable handed to its constructor and does nothing else.
 */
using Svelto.ECS;

internal sealed class fjb : IEngine
{
    readonly FloatObservable _floatObservable;

    public fjb(FloatObservable floatObservable)
    {
        _floatObservable = floatObservable;
    }
}
