/// <summary>
/// The battle arena's structures: the serialized team base and equalizer, and the team bases'
/// value.
/// </summary>
internal sealed class ArenaConfig
{
	public readonly byte[] TeamBaseData;
	public readonly byte[] EqualizerData;
	public readonly int TeamBaseValue;

	public ArenaConfig(byte[] teamBaseData, byte[] equalizerData, int teamBaseValue)
	{
		TeamBaseData = teamBaseData;
		EqualizerData = equalizerData;
		TeamBaseValue = teamBaseValue;
	}
}
