/// <summary>
/// Key prefixes for stored analytics values, each ending in an underscore, covering game mode,
/// level, active quests, session start and end times, playtime, session and battle counts, and
/// valid global parameters.
/// </summary>
public static class PlayerPrefAnalytics
{
    public const string GameModeKeyPrefix = "analytics_gameMode_";
    public const string LevelNameKeyPrefix = "analytics_levelName_";
    public const string ActiveQuestsKeyPrefix = "analytics_activeQuests_";
    public const string SessionStartTimeKeyPrefix = "analytics_startSessionTime_";
    public const string SessionEndTimeKeyPrefix = "analytics_endSessionTime_";
    public const string PlaytimeKeyPrefix = "analytics_playtime_";
    public const string SessionsKeyPrefix = "analytics_sessions_";
    public const string BattlesKeyPrefix = "analytics_battles_";
    public const string ValidGlobalParametersKeyPrefix = "analytics_validGlobalParameters_";
}
