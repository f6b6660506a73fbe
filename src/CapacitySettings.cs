/// <summary>
/// The item count limits: the default one and the two that apply in other modes.
/// </summary>
internal sealed class CapacitySettings
{
	public readonly uint vaz;
	public readonly uint vba;
	public readonly uint vbb;

	public CapacitySettings(uint vaz, uint vba, uint vbb)
	{
		this.vaz = vaz;
		this.vba = vba;
		this.vbb = vbb;
	}
}
