/// <summary>
/// Who an entity belongs to: the local player, the owner of the weapon, or the mothership.
/// </summary>
internal interface IEntityStateComponent
{
    bool isMine { get; }
    bool isOwner { get; }
    bool isMothership { get; }
}
