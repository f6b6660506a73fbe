using System.Collections;

/// <summary>
/// Waits for the screen switch into battle: the frame after it was asked for.
/// </summary>
internal static class ScreenSwitch
{
	public static IEnumerator WaitForScreenSwitch(ILoadingIndicator loading)
	{
		yield return null;
	}
}
