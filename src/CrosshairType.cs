/// <summary>
/// The crosshair shown for the current weapon.
/// </summary>
internal enum CrosshairType
{
	Default,
	Nano
}
