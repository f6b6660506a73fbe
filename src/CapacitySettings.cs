/// <summary>
/// The item count limits: the default one and the two that apply in other modes.
/// </summary>
internal sealed class CapacitySettings
{
	public readonly uint defaultCapacity;
	public readonly uint secondCapacity;
	public readonly uint thirdCapacity;

	public CapacitySettings(uint defaultLimit, uint secondLimit, uint thirdLimit)
	{
		this.defaultCapacity = defaultLimit;
		this.secondCapacity = secondLimit;
		this.thirdCapacity = thirdLimit;
	}
}
