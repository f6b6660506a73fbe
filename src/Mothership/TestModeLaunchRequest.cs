namespace Mothership
{
	/// <summary>
	/// What a launch into test mode needs: the map, whether it is ranked, the game mode and whether
	/// hard mode is on.
	/// </summary>
	internal sealed class TestModeLaunchRequest
	{
		public readonly string mapFileName;
		public readonly bool isRanked;
		public readonly GameModeType gameModeType;
		public readonly bool isHardmodeActive;

		public TestModeLaunchRequest(string mapFileName, bool isRanked, GameModeType gameModeType, bool isHardmodeActive)
		{
			this.mapFileName = mapFileName;
			this.isRanked = isRanked;
			this.gameModeType = gameModeType;
			this.isHardmodeActive = isHardmodeActive;
		}
	}
}
