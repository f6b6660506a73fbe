namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Whether the inventory screen is active.
	/// </summary>
	internal sealed class CheckActiveScreensRequestReturn
	{
		public readonly bool isInventoryScreenActive;

		public CheckActiveScreensRequestReturn(bool isInventoryScreenActive)
		{
			this.isInventoryScreenActive = isInventoryScreenActive;
		}
	}
}
