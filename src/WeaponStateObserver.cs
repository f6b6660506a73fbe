/// <summary>
/// Wraps one SharedWeaponState, given at construction and kept in a readonly field.
/// </summary>
internal sealed class WeaponStateObserver
{
    readonly SharedWeaponState _weaponState;

    public WeaponStateObserver(SharedWeaponState weaponState)
    {
        _weaponState = weaponState;
    }
}
