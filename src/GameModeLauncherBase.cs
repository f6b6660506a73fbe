using Svelto.Command;
using Svelto.Factories;
using Svelto.IoC;

/// <summary>
/// Base of the launchers of a game mode: launching starts the mode, then executes it.
/// </summary>
internal abstract class GameModeLauncherBase
{
	[Inject]
	protected IGameObjectFactory GameObjectFactory { get; set; }

	[Inject]
	protected ICommandFactory CommandFactory { get; set; }

	public void Launch()
	{
		StartPitGameMode();
		ExecutePitGameMode();
	}

	public abstract void StartPitGameMode();

	protected abstract void ExecutePitGameMode();
}
