/// <summary>
/// The player's control settings as the server stores them.
/// </summary>
internal sealed class ControlSettingsData
{
	public readonly ControlType controlType;
	public readonly bool verticalStrafing;

	public ControlSettingsData(ControlType controlType, bool verticalStrafing)
	{
		this.controlType = controlType;
		this.verticalStrafing = verticalStrafing;
	}
}
