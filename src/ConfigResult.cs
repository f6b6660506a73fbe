/// <summary>
/// The client configuration of the current map: whether it is a titan map, whether speeds show
/// in imperial units, and the config value the match snapshot keeps.
/// </summary>
internal sealed class ConfigResult
{
	public readonly bool isTitanMap;
	public readonly bool useImperialUnits;
	public readonly int configValue;

	public ConfigResult(bool isTitanMap, bool useImperialUnits, int value)
	{
		this.isTitanMap = isTitanMap;
		this.useImperialUnits = useImperialUnits;
		configValue = value;
	}
}
