/// <summary>
/// Identifiers for battle statistics such as kills, assists, healing, cube destruction, streaks and
/// objectives; None takes zero and the rest follow in order.
/// </summary>
public enum InGameStatId
{
    None,
    DestroyedCubes,
    DestroyedCubesInProtection,
    DestroyedCubesDefendingTheBase,
    Kill,
    KillAssist,
    HealCubes,
    HealAssist,
    DestroyedProtoniumCubes,
    BaseCaptureClassicMode,
    RobotDestroyed,
    Score,
    HealthPercentageBonusClassicMode,
    Points,
    CurrentKillStreak,
    BestKillStreak,
    CapturePointBattleArenaMode,
    EqualiserDestroyedBattleArenaMode,
    BattleArenaObjectives
}
