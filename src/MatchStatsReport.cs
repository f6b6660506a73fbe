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

	public Dictionary<string, uint> yhx;
	public string yhy;
	public bool yhz;
	public bool yia;
	public string yib;
	public string yic;
	public uint yih;
	public int yii;
	public int yij;
	public int yik;
	public string yil;
	public string yim;
	public GameStateResult yin;
	public string yio;
	public uint yir;
	public double yit;
	public string yiu;
	public bool yiv;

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
