/// <summary>
/// The relay of the message broker: which screen the feed shows (the window of a client store,
/// the intro or the main menu).
/// </summary>
internal sealed class FeedMessageType
{
	public ClientStore window { get; private set; }
	public bool isIntroShown { get; private set; }
	public bool isMainMenuShown { get; private set; }

	public void SwitchWindow(ClientStore store)
	{
		window = store;
		isIntroShown = false;
		isMainMenuShown = false;
	}

	public void PlayIntro()
	{
		window = null;
		isIntroShown = true;
		isMainMenuShown = false;
	}

	public void PlayMainMenu()
	{
		window = null;
		isIntroShown = false;
		isMainMenuShown = true;
	}
}
