namespace PlayMaker.Tutorial
{
	/// <summary>
	/// The selected cube category.
	/// </summary>
	internal sealed class CheckCurrentSelectedCategoryRequestReturn
	{
		public readonly CubeCategory category;

		public CheckCurrentSelectedCategoryRequestReturn(CubeCategory category)
		{
			this.category = category;
		}
	}
}
