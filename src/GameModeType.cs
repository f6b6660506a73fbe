/// <summary>
/// Kinds of game mode, from battle arena and pit to campaign.
/// </summary>
public enum GameModeType
{
    BattleArena,
    SuddenDeath,
    Pit,
    TestMode,
    SinglePlayerTDM,
    TeamDeathmatch,
    Campaign
}
