namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that shows the full-screen loading screen (none).
	/// </summary>
	internal sealed class ShowFullscreenLoadingScreenNodeCommandParameters : NodeInputParameters
	{
		public ShowFullscreenLoadingScreenNodeCommandParameters()
		{
		}
	}
}
