namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that shows or hides the shortcut hints.
	/// </summary>
	internal sealed class ToggleShortcutHintsVisibilityCommandParameters : NodeInputParameters
	{
		public ToggleShortcutHintsVisibilityCommandParameters(bool shouldEnable) : base(shouldEnable)
		{
		}
	}
}
