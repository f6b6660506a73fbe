/// <summary>
/// The input settings a weapon is configured from.
/// </summary>
internal sealed class WeaponConfig
{
	public readonly object settings;

	public WeaponConfig(object settings)
	{
		this.settings = settings;
	}
}
