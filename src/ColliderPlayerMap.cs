/// <summary>
/// Holds the collider set and player identity map it is built with; both stay fixed for its
/// lifetime.
/// </summary>
internal sealed class ColliderPlayerMap
{
    readonly ColliderSet _colliderSet;
    readonly IPlayerIdentityMap _playerIdentityMap;

    public ColliderPlayerMap(ColliderSet colliderSet, IPlayerIdentityMap playerIdentityMap)
    {
        _colliderSet = colliderSet;
        _playerIdentityMap = playerIdentityMap;
    }
}
