/// <summary>
/// What the base hint of a player knows: the player's and the enemy's team, whether the player is
/// inside a base, and when the base was last damaged.
/// </summary>
internal interface IBaseIndicatorComponent
{
    int myTeam { get; }
    int enemyTeam { get; }
    bool isInsideBase { get; set; }
    float lastDamagedTime { get; set; }
    float damagedHintDuration { get; }
}
