/// <summary>
/// A player's name and the state shown for them.
/// </summary>
internal sealed class UserStatusData
{
	public readonly string username;
	public readonly Display.PlayerState state;

	public UserStatusData(string username, Display.PlayerState state)
	{
		this.username = username;
		this.state = state;
	}
}
