using Svelto.DataStructures;

/// <summary>
/// The report sent when a match starts: the mode, map and player counts, the local robot and
/// the loading times.
/// </summary>
internal sealed class MatchReportData
{
	public readonly int cubeCount;
	public readonly MatchRecord matchRecord;
	public readonly float frameworkReadyTime;

	public string aysu;
	public bool aysv;
	public bool aysw;
	public string aysx;
	public string aysy;
	public string aytc;
	public string aytd;
	public int ayte;
	public bool aytf;
	public string aytg;
	public bool ayth;
	public int ayti;
	public bool aytj;
	public uint aytk;
	public uint aytl;
	public int aytm;
	public int aytn;
	public float ayto;
	public FasterList<ItemCategory> aytp;
	public FasterList<ItemCategory> aytq;
	public string aytr;
	public bool ayts;

	public MatchReportData(int cubeCount, MatchRecord matchRecord, float frameworkReadyTime)
	{
		this.cubeCount = cubeCount;
		this.matchRecord = matchRecord;
		this.frameworkReadyTime = frameworkReadyTime;
	}
}
