using Svelto.Observer;

namespace Mothership.HintManagement
{
	/// <summary>
	/// Observable carrying the show and hide events of the build mode's shortcut hints.
	/// </summary>
	internal sealed class BuildModeShortcutHintsObserveable : Observable<BuildModeHintEvent>
	{
	}
}
