/// <summary>
/// Why a battle ended, from timeouts and captures to kill limits and surrender.
/// </summary>
public enum GameEndReason
{
    TimeOut = 0,
    NoPlayersRemaining,
    OneTeamRemaining,
    BaseCaptured,
    BaseDestroyed,
    PitMaxKillsAchieved,
    TeamDeathMatchMaxKillsAchieved,
    TeamDeathMatchTimeExpiredSuddenDeath,
    TeamDeathMatchTimeExpiredMostKills,
    Surrendered
};
