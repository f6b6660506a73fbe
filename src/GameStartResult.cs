using System;

/// <summary>
/// The two current maps, the first being the current selection, and when they expire (UTC
/// ticks); and the mode settings of custom and of ordinary games.
/// </summary>
internal sealed class GameStartResult
{
	public readonly ColorScheme PrimaryColors;
	public readonly ColorScheme SecondaryColors;
	public readonly long expiration;
	public GameModeResult customModeSettings;
	public GameModeResult defaultModeSettings;

	public GameStartResult(ColorScheme primary, ColorScheme secondary, long expiration)
	{
		PrimaryColors = primary;
		SecondaryColors = secondary;
		this.expiration = expiration;
	}

	public ColorScheme CurrentSelection
	{
		get { return PrimaryColors; }
	}

	public long TimeUntilExpiry
	{
		get { return Math.Max(0L, expiration - DateTime.UtcNow.Ticks); }
	}
}
