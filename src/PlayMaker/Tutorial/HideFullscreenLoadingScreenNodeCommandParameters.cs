namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that hides the full-screen loading screen (none).
	/// </summary>
	internal sealed class HideFullscreenLoadingScreenNodeCommandParameters : NodeInputParameters
	{
		public HideFullscreenLoadingScreenNodeCommandParameters()
		{
		}
	}
}
