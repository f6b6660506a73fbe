/*
 * A Svelto engine that keeps the float observable given at construction and nothing else.
 */
using Svelto.ECS;

internal sealed class gpt : IEngine
{
    readonly FloatObservable _floatObservable;

    public gpt(FloatObservable floatObservable)
    {
        _floatObservable = floatObservable;
    }
}
