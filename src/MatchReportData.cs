/*
 * Holds a match-start report as plain fields: the constructor fixes three values, and every other
 * field stays at its default (null, false or zero) until a caller assigns it.
 */
using Svelto.DataStructures;

/// <summary>
/// The report sent when a match starts: the mode, map and player counts, the local robot and
/// the loading times.
/// </summary>
internal sealed class MatchReportData
{
	/// <summary>
	/// Kept apart from matchRecord, whose own writable cubeCount is not read or copied here, so the
	/// two counts can differ.
	/// </summary>
	public readonly int cubeCount;
	public readonly MatchRecord matchRecord;
	public readonly float frameworkReadyTime;

	public string gameModeType;
	public bool isRanked;
	public bool isCustomGame;
	public string extraInfo;
	public string gameName;
	public string displaySettingsSummary;
	public string clientConfigSummary;
	public int playerRank;
	public bool hasStatsCount;
	public string controlType;
	public bool verticalStrafing;
	public int cosmeticCubeCount;
	public bool statsRequestFailed;
	public uint tierNumber;
	public uint humanPlayerCount;
	public int loadingSeconds;
	public int secondsSinceLoaded;
	public float queueTime;
	/// <summary>
	/// Both category lists start null and are held by reference.
	/// </summary>
	public FasterList<ItemCategory> movementCategories;
	public FasterList<ItemCategory> itemCategories;
	public string mapVisibility;
	public bool autoHealEnabled;

	public MatchReportData(int cubeCount, MatchRecord matchRecord, float frameworkReadyTime)
	{
		this.cubeCount = cubeCount;
		this.matchRecord = matchRecord;
		this.frameworkReadyTime = frameworkReadyTime;
	}
}
