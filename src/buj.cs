/// <summary>
/// The custom game chat settings: whether the chat decoration is shown.
/// </summary>
internal sealed class buj
{
	public readonly bool ytj;

	public buj(bool chatVisible)
	{
		ytj = chatVisible;
	}
}
