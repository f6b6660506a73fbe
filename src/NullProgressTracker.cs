/// <summary>
/// The bound progress tracker. Nothing in the client reports scores to it, so neither condition
/// is met and both scores stay at zero.
/// </summary>
internal sealed class NullProgressTracker : ProgressTrackerBase
{
    protected override bool HasFirstCondition()
    {
        return false;
    }

    protected override bool HasSecondCondition()
    {
        return false;
    }

    protected override float FirstScore()
    {
        return 0f;
    }

    protected override float SecondScore()
    {
        return 0f;
    }
}
