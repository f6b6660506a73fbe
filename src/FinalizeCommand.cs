using Svelto.Command;
using UnityEngine.SceneManagement;

/// <summary>
/// Finalizes the launch into battle: sets the session's game mode and loads the battle map.
/// </summary>
internal sealed class FinalizeCommand : IInjectableCommand<BuildModeLaunchRequest>
{
	BuildModeLaunchRequest _launch;

	public ICommand Inject(BuildModeLaunchRequest launch)
	{
		_launch = launch;
		return this;
	}

	public void Execute()
	{
		GameModeService.Configure(_launch.gameModeType, _launch.lobbyType, _launch.isRanked, _launch.isCustomGame, false);
		SceneManager.LoadSceneAsync(_launch.mapFileName);
	}
}
