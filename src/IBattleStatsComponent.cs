/// <summary>
/// The stats component of a battle stats entity.
/// </summary>
internal interface IBattleStatsComponent
{
}
