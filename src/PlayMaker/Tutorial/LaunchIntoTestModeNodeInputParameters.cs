namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that launches the tutorial robot into test mode (none).
	/// </summary>
	internal sealed class LaunchIntoTestModeNodeInputParameters : NodeInputParameters
	{
		public LaunchIntoTestModeNodeInputParameters()
		{
		}
	}
}
