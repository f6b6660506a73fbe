/// <summary>
/// A sanction on a robot: why it was sanctioned.
/// </summary>
internal sealed class aih
{
	public readonly string reason;

	public aih(string reason)
	{
		this.reason = reason;
	}
}
