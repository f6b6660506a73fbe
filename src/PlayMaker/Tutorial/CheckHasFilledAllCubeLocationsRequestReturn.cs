namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Whether every cube location has been filled.
	/// </summary>
	internal sealed class CheckHasFilledAllCubeLocationsRequestReturn
	{
		public readonly bool hasFilledAll;

		public CheckHasFilledAllCubeLocationsRequestReturn(bool hasFilledAll)
		{
			this.hasFilledAll = hasFilledAll;
		}
	}
}
