using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Asks whether the inventory screen is the active screen.
	/// </summary>
	internal sealed class CheckActiveScreensRequest : PlayMakerDataRequest<CheckActiveScreensRequestReturn>
	{
		public CheckActiveScreensRequest(Action<CheckActiveScreensRequestReturn> onExecuted) : base(onExecuted)
		{
		}
	}
}
