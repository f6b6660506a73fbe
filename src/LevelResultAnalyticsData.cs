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

	public string GetLevel() { return _level; }
	public string GetResult() { return _result; }
	public int GetScore() { return _score; }
	public float GetTimeInSeconds() { return _seconds; }
	public int GetKills() { return _kills; }
	public int GetDeaths() { return _deaths; }
}
