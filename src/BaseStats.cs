/// <summary>
/// The stats a team base spawns with: its setting.
/// </summary>
internal sealed class BaseStats
{
	public int baseSetting;
}
