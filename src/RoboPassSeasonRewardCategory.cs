/// <summary>
/// Kinds of RoboPass season reward, from cubes and currencies to emotigrams.
/// </summary>
public enum RoboPassSeasonRewardCategory
{
    Cube,
    GarageBaySkin,
    Robits,
    CosmeticCredits,
    SpawnEffect,
    DeathEffect,
    Emotigram
}
