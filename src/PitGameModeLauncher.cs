/// <summary>
/// Launches the Pit mode. Starting builds a game object by a looked-up name, and execution
/// configures single-player mode as Pit and runs that command.
/// </summary>
sealed class PitGameModeLauncher : GameModeLauncherBase
{
  public override void StartPitGameMode()
  {
    GameObjectFactory.Build(StringLookup.iiz(115410523));
  }
  
  protected override void ExecutePitGameMode()
  {
    var clientCampaignStatsCommandItem = CommandFactory.Build<ConfigureSinglePlayerGameModeCommand>();
    clientCampaignStatsCommandItem.SetGameMode(GameModeType.Pit);

    clientCampaignStatsCommandItem.Execute();
  }
}
