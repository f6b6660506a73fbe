/// <summary>
/// Names experience kinds with implicit values counted from zero in declaration order, so inserting
/// or reordering members shifts the numeric value of every later one.
/// </summary>
enum ExperienceKind
{
    BATTLE_XP,
    PARTY_XP,
    PREMIUM_XP,
    TIER_XP,
    MASTERY_XP,
    TOTAL_GAINED_XP,
    TOTAL_XP,
    LEVEL,
    LEVELS_GAINED,
    SEASON_XP,
    CLAN_AVERAGE_XP,
    CLAN_TOTAL_XP,
    CLAN_ROBITS,
    LONG_PLAY_REDUCTION_ACTUAL_AMOUNT,
    PARTY_XP_CAPTION,
    PREMIUM_CAPTION,
    TIER_XP_CAPTION,
    MASTERY_XP_CAPTION,
    ROBITS,
    PREMIUM_ROBITS,
    LONG_PLAY_REDUCTION_CAPTION,
    LONG_PLAY_WARNING_TYPE,
    TIER_IS_SHOWN
}
