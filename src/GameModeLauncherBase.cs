using Svelto.Command;
using Svelto.Factories;
using Svelto.IoC;

/// <summary>
/// Base of the launchers of a game mode: launching starts the mode, then executes it.
/// </summary>
internal abstract class GameModeLauncherBase
{
	[Inject]
	protected IGameObjectFactory bmlj { get; set; }

	[Inject]
	protected ICommandFactory bmll { get; set; }

	public void Launch()
	{
		StartPitGameMode();
		ExecutePitGameMode();
	}

	public abstract void StartPitGameMode();

	protected abstract void ExecutePitGameMode();
}
