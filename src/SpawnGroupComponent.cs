/// <summary>
/// The spawn group an AI machine belongs to.
/// </summary>
internal sealed class SpawnGroupComponent
{
	public readonly int spawnGroup;

	public SpawnGroupComponent(int spawnGroup)
	{
		this.spawnGroup = spawnGroup;
	}
}
