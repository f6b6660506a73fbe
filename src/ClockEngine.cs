using Svelto.Ticker.Legacy;

/// <summary>
/// Counts the time passed since it was first ticked; a screen state of the match.
/// </summary>
internal sealed class ClockEngine : MatchScreenState, ITickable
{
    float _elapsedSec;

    public void Tick(float deltaSec)
    {
        _elapsedSec += deltaSec;
    }
}
