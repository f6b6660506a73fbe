using Svelto.Command;
using UnityEngine.SceneManagement;

namespace Mothership
{
	/// <summary>
	/// Launches into test mode: sets the session's game mode and loads the test map.
	/// </summary>
	internal sealed class TestModeLauncher : IInjectableCommand<TestModeLaunchRequest>
	{
		TestModeLaunchRequest _launch;

		public ICommand Inject(TestModeLaunchRequest launch)
		{
			_launch = launch;
			return this;
		}

		public void Execute()
		{
			GameModeService.Configure(_launch.gameModeType, LobbyType.None, _launch.isRanked, false, _launch.isHardmodeActive);
			SceneManager.LoadSceneAsync(_launch.mapFileName);
		}
	}
}
