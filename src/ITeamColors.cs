/// <summary>
/// Read-only Unity colors for the team and for enemies.
/// </summary>
interface ITeamColors
{
	UnityEngine.Color teamColor { get; }

	UnityEngine.Color enemyColor { get; }
}
