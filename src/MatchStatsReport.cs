using System.Collections.Generic;

/// <summary>
/// The report sent when a match ends: its length and result, the local robot, the mode, the
/// stats of the local player and the ranking.
/// </summary>
internal sealed class MatchStatsReport
{
	public readonly int targetCount;
	public readonly int durationSeconds;
	public readonly string resultName;
	public readonly string gameState;
	public readonly string robotTitle;
	public readonly string robotId;
	public readonly int secondsSinceModeStart;

	public Dictionary<string, uint> stats;
	public string gameModeType;
	public bool isRanked;
	public bool isCustomGame;
	public string extraInfo;
	public string gameName;
	public uint teamScore;
	public int damageTaken;
	public int blockCount;
	public int cubeCount;
	public string controlSettingsSummary;
	public string clientConfigSummary;
	public GameStateResult gameStateResult;
	public string gameEndReason;
	public uint tierNumber;
	public double ranking;
	public string mapName;
	public bool autoHealEnabled;

	public MatchStatsReport(int targetCount, int durationSeconds, string resultName, string gameState, string robotTitle, string robotId, int secondsSinceModeStart)
	{
		this.targetCount = targetCount;
		this.durationSeconds = durationSeconds;
		this.resultName = resultName;
		this.gameState = gameState;
		this.robotTitle = robotTitle;
		this.robotId = robotId;
		this.secondsSinceModeStart = secondsSinceModeStart;
	}
}
