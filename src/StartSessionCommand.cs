/*
 * Marks the player as in battle, then starts the game mode session. Both services must have been
 * injected before Execute is called.
 */
using Svelto.Command;
using Svelto.IoC;

internal sealed class StartSessionCommand : ICommand
{
    [Inject]
    private GameModeService gameModeService { get; set; }

    [Inject]
    private BattleInfoService battleInfoService { get; set; }

    public ICommand AsCommand()
    {
        return this;
    }

    public void Execute()
    {
        this.battleInfoService.SetInBattle(true);
        this.gameModeService.StartSession();
    }
}
