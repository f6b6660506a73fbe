/// <summary>
/// Whether a weapon's sounds are played as an AI's.
/// </summary>
internal sealed class WeaponSoundComponent
{
	public readonly bool isAI;

	public WeaponSoundComponent(bool isAI)
	{
		this.isAI = isAI;
	}
}
