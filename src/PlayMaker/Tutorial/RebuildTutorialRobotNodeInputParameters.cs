namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that shows and rebuilds the tutorial robot (none).
	/// </summary>
	internal sealed class RebuildTutorialRobotNodeInputParameters : NodeInputParameters
	{
		public RebuildTutorialRobotNodeInputParameters()
		{
		}
	}
}
