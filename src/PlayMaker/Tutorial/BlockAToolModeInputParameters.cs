using Mothership;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that blocks or unblocks one tool mode: the mode, then whether it is blocked.
	/// </summary>
	internal sealed class BlockAToolModeInputParameters : NodeInputParameters
	{
		public BlockAToolModeInputParameters(ToolModeController.ToolModeSettings toolMode, bool isBlocked) : base(toolMode, isBlocked)
		{
		}
	}
}
