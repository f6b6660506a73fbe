using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Asks which cube category is selected.
	/// </summary>
	internal sealed class CheckCurrentSelectedCategoryRequest : PlayMakerDataRequest<CheckCurrentSelectedCategoryRequestReturn>
	{
		public CheckCurrentSelectedCategoryRequest(Action<CheckCurrentSelectedCategoryRequestReturn> onExecuted) : base(onExecuted)
		{
		}
	}
}
