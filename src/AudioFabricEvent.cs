/// <summary>
/// The audio event names of the game's audio events.
/// </summary>
internal static class AudioFabricEvent
{
	public static string Name(AudioFabricGameEvents gameEvent)
	{
		return gameEvent.ToString();
	}
}
