/// <summary>
/// The queue screen: whether it is shown, the player's queue position and whether the server
/// is searching for a match.
/// </summary>
internal sealed class QueueView
{
	public bool isShown { get; private set; }
	public int queuePosition { get; private set; }
	public bool isSearching { get; private set; }

	public void atnl()
	{
		isShown = true;
	}

	public void atno()
	{
		isShown = false;
		isSearching = false;
	}

	public void atnz(int position)
	{
		queuePosition = position;
	}

	public void atns()
	{
		isSearching = true;
	}

	public void atnt()
	{
		isSearching = false;
	}
}
