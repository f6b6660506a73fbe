namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that switches into build mode (none).
	/// </summary>
	internal sealed class SwitchIntoBuildModeNodeInputParameters : NodeInputParameters
	{
		public SwitchIntoBuildModeNodeInputParameters()
		{
		}
	}
}
