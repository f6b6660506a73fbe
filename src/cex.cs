internal sealed class cex
{
    readonly ColliderSet _colliderSet;
    readonly IPlayerIdentityMap _playerIdentityMap;

    public cex(ColliderSet colliderSet, IPlayerIdentityMap playerIdentityMap)
    {
        _colliderSet = colliderSet;
        _playerIdentityMap = playerIdentityMap;
    }
}
