/// <summary>
/// The item count limits: the default one and the two that apply in other modes.
/// </summary>
internal sealed class CapacitySettings
{
	public readonly uint defaultCapacity;
	public readonly uint secondCapacity;
	public readonly uint thirdCapacity;

	public CapacitySettings(uint vaz, uint vba, uint vbb)
	{
		this.defaultCapacity = vaz;
		this.secondCapacity = vba;
		this.thirdCapacity = vbb;
	}
}
