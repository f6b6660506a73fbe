/// <summary>
/// Whether an entity is the local player's.
/// </summary>
internal interface ILocalPlayerComponent
{
    bool IsLocalPlayer();
}
