/// <summary>
/// The entity that owns a weapon.
/// </summary>
internal sealed class WeaponOwnerComponent
{
	public readonly int entityId;

	public WeaponOwnerComponent(int entityId)
	{
		this.entityId = entityId;
	}
}
