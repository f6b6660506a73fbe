using Mothership;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that changes the tool mode: the mode.
	/// </summary>
	internal sealed class ChangeToolModeNodeInputParameters : NodeInputParameters
	{
		public ChangeToolModeNodeInputParameters(ToolModeController.ToolModeSettings toolMode) : base(toolMode)
		{
		}
	}
}
