/// <summary>
/// One of the current maps: its file name, visibility, game mode and whether a developer owns it.
/// </summary>
internal sealed class ColorScheme
{
	public readonly string bepw;
	public readonly EventSystem.DataStructures.MapVisibility visibility;
	public readonly GameModeType bept;
	public readonly bool ownedByDev;

	public ColorScheme(string mapName, EventSystem.DataStructures.MapVisibility visibility, GameModeType gameModeType, bool ownedByDev)
	{
		bepw = mapName;
		this.visibility = visibility;
		bept = gameModeType;
		this.ownedByDev = ownedByDev;
	}
}
