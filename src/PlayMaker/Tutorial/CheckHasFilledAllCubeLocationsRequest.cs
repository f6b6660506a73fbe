using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Asks whether every cube location of the tutorial has been filled.
	/// </summary>
	internal sealed class CheckHasFilledAllCubeLocationsRequest : PlayMakerDataRequest<CheckHasFilledAllCubeLocationsRequestReturn>
	{
		public CheckHasFilledAllCubeLocationsRequest(Action<CheckHasFilledAllCubeLocationsRequestReturn> onExecuted) : base(onExecuted)
		{
		}
	}
}
