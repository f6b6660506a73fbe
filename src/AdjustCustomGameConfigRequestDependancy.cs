/// <summary>
/// The setting to change in the custom game session and its new value.
/// </summary>
internal sealed class AdjustCustomGameConfigRequestDependancy
{
	public readonly string key;
	public readonly string value;

	public AdjustCustomGameConfigRequestDependancy(string key, string value)
	{
		this.key = key;
		this.value = value;
	}
}
