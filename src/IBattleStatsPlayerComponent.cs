/// <summary>
/// The player component of a battle stats entity.
/// </summary>
internal interface IBattleStatsPlayerComponent
{
}
