/// <summary>
/// The team a thing is drawn in.
/// </summary>
internal enum TeamColor
{
    NO_TEAM,
    TEAM,
    ENEMY,
    Ally,
    Enemy,
    Blue,
    Spectator
}
