/// <summary>
/// Whether a team's base cannot be damaged.
/// </summary>
internal interface IBaseImmortalComponent
{
    bool __n9d5c533c41e83ed9b3e0fe53();
}
