/// <summary>
/// What the level-result analytics event logs: the level, its result, score, time in seconds,
/// kills and deaths.
/// </summary>
internal sealed class LevelResultAnalyticsData
{
	readonly string _level;
	readonly string _result;
	readonly int _score;
	readonly float _seconds;
	readonly int _kills;
	readonly int _deaths;

	public LevelResultAnalyticsData(string level, string result, int score, float seconds, int kills, int deaths)
	{
		_level = level;
		_result = result;
		_score = score;
		_seconds = seconds;
		_kills = kills;
		_deaths = deaths;
	}

	public string axez() { return _level; }
	public string axfb() { return _result; }
	public int axfd() { return _score; }
	public float axff() { return _seconds; }
	public int axfh() { return _kills; }
	public int axfj() { return _deaths; }
}
