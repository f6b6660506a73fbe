/// <summary>
/// The team (or owner) a slot belongs to; -1 for none.
/// </summary>
internal sealed class WeaponSlotComponent : IOwnerTeamIdComponent
{
	public WeaponSlotComponent(int team)
	{
		ownerTeamId = team;
	}

	public int ownerTeamId { get; set; }
}
