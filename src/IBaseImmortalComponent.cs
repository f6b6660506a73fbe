/// <summary>
/// Whether a team's base cannot be damaged.
/// </summary>
internal interface IBaseImmortalComponent
{
    bool IsImmortal();
}
