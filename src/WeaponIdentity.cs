/// <summary>
/// The machine a weapon belongs to.
/// </summary>
internal sealed class WeaponIdentity
{
	public readonly int machineId;

	public WeaponIdentity(int machineId)
	{
		this.machineId = machineId;
	}
}
