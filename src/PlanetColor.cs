using UnityEngine;

/// <summary>
/// One colour group of a palette: its index, its three colours, and whether it is a player
/// colour.
/// </summary>
internal sealed class PlanetColor
{
	public readonly byte index;
	public readonly Color32 primary;
	public readonly Color32 secondary;
	public readonly Color32 tertiary;

	readonly bool _isPlayerColor;

	public PlanetColor(byte index, Color32 primary, Color32 secondary, Color32 tertiary, bool isPlayerColor)
	{
		this.index = index;
		this.primary = primary;
		this.secondary = secondary;
		this.tertiary = tertiary;
		_isPlayerColor = isPlayerColor;
	}

	public bool IsPlayerColor()
	{
		return _isPlayerColor;
	}
}
