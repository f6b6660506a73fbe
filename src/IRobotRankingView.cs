/// <summary>
/// Write-only absolute ranking, read-write relative ranking, read-only tween duration, and a
/// DOTween Sequence.
/// </summary>
interface IRobotRankingView
{
    uint RobotRankingAbs { set; }

    float RobotRankingRel { get; set; }

    float TweenDuration { get; }

    DG.Tweening.Sequence MainRRSequence { get; set; }
}
