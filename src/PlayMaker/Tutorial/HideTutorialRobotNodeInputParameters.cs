namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that hides the tutorial robot (none).
	/// </summary>
	internal sealed class HideTutorialRobotNodeInputParameters : NodeInputParameters
	{
		public HideTutorialRobotNodeInputParameters()
		{
		}
	}
}
