/// <summary>
/// A sanction on a robot: why it was sanctioned.
/// </summary>
internal sealed class RobotSanction
{
	public readonly string reason;

	public RobotSanction(string reason)
	{
		this.reason = reason;
	}
}
