/// <summary>
/// The queue screen: whether it is shown, the player's queue position and whether the server
/// is searching for a match.
/// </summary>
internal sealed class QueueView
{
	public bool isShown { get; private set; }
	public int queuePosition { get; private set; }
	public bool isSearching { get; private set; }

	public void Show()
	{
		isShown = true;
	}

	public void Hide()
	{
		isShown = false;
		isSearching = false;
	}

	public void SetQueuePosition(int position)
	{
		queuePosition = position;
	}

	public void OnSearchStarted()
	{
		isSearching = true;
	}

	public void OnSearchStopped()
	{
		isSearching = false;
	}
}
