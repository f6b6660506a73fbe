/// <summary>
/// The machine whose team a weapon fights for.
/// </summary>
internal sealed class WeaponTeamComponent
{
	public readonly int machineId;

	public WeaponTeamComponent(int machineId)
	{
		this.machineId = machineId;
	}
}
