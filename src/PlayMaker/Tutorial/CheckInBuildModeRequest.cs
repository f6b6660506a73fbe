using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Asks whether the world is in build mode.
	/// </summary>
	internal sealed class CheckInBuildModeRequest : PlayMakerDataRequest<CheckInBuildModeRequestReturn>
	{
		public CheckInBuildModeRequest(Action<CheckInBuildModeRequestReturn> onExecuted) : base(onExecuted)
		{
		}
	}
}
