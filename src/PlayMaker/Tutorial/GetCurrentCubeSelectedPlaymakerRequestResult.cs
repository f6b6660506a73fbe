namespace PlayMaker.Tutorial
{
	/// <summary>
	/// The selected cube type, as eight hex digits.
	/// </summary>
	internal sealed class GetCurrentCubeSelectedPlaymakerRequestResult
	{
		public readonly string cubeType;

		public GetCurrentCubeSelectedPlaymakerRequestResult(string cubeType)
		{
			this.cubeType = cubeType;
		}
	}
}
