namespace Mothership.HintManagement
{
	/// <summary>
	/// Shows or hides the build mode's shortcut hints.
	/// </summary>
	internal enum BuildModeHintEvent
	{
		ShowHints,
		HideHints
	}
}
