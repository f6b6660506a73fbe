/// <summary>
/// The team (or owner) a slot belongs to; -1 for none.
/// </summary>
internal sealed class WeaponSlotComponent
{
	public readonly int team;

	public WeaponSlotComponent(int team)
	{
		this.team = team;
	}
}
