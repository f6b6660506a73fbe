namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Whether the world is in build mode.
	/// </summary>
	internal sealed class CheckInBuildModeRequestReturn
	{
		public readonly bool isInBuildMode;

		public CheckInBuildModeRequestReturn(bool isInBuildMode)
		{
			this.isInBuildMode = isInBuildMode;
		}
	}
}
