/// <summary>
/// A listener of the battle's stats and team assignments.
/// </summary>
internal interface IBattleStatsListener
{
}
