using Svelto.ECS;

internal sealed class cys : IEngine
{
    readonly cue _hitTracker;

    public cys(cue hitTracker)
    {
        _hitTracker = hitTracker;
    }
}
