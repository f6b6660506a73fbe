/// <summary>
/// The score side of the match, as a screen state of the match.
/// </summary>
internal sealed class ScoreEngine : MatchScreenState
{
}
