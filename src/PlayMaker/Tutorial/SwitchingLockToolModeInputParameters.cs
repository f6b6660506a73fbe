namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that locks or unlocks tool mode switching.
	/// </summary>
	internal sealed class SwitchingLockToolModeInputParameters : NodeInputParameters
	{
		public SwitchingLockToolModeInputParameters(bool isLocked) : base(isLocked)
		{
		}
	}
}
