/// <summary>
/// Sent when every machine of the match is set up: the kind of match.
/// </summary>
internal struct MachinesReady
{
	readonly MatchType _matchType;

	public MachinesReady(MatchType matchType)
	{
		_matchType = matchType;
	}

	public MatchType GetMatchType()
	{
		return _matchType;
	}
}
