/// <summary>
/// The game's audio events that code posts by name.
/// </summary>
internal enum AudioFabricGameEvents
{
	Supernova
}
