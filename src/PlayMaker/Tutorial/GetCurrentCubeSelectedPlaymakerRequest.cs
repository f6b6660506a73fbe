using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Asks which cube type is selected.
	/// </summary>
	internal sealed class GetCurrentCubeSelectedPlaymakerRequest : PlayMakerDataRequest<GetCurrentCubeSelectedPlaymakerRequestResult>
	{
		public GetCurrentCubeSelectedPlaymakerRequest(Action<GetCurrentCubeSelectedPlaymakerRequestResult> onExecuted) : base(onExecuted)
		{
		}
	}
}
