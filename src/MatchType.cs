/// <summary>
/// The kind of match being played.
/// </summary>
internal enum MatchType
{
	Practice,
	Casual,
	Ranked,
	Custom
}
