using UnityEngine;

/// <summary>
/// One of the current maps: its file name, visibility, game mode and whether a developer owns it,
/// and the colors its category widgets show.
/// </summary>
internal sealed class ColorScheme
{
	public readonly string mapName;
	public readonly EventSystem.DataStructures.MapVisibility visibility;
	public readonly GameModeType gameModeType;
	public readonly bool ownedByDev;
	public Color backgroundColor;
	public Color borderColor;
	public Color textColor;
	public Color iconColor;

	public ColorScheme(string mapName, EventSystem.DataStructures.MapVisibility visibility, GameModeType gameModeType, bool ownedByDev)
	{
		this.mapName = mapName;
		this.visibility = visibility;
		this.gameModeType = gameModeType;
		this.ownedByDev = ownedByDev;
	}
}
