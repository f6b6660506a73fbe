/// <summary>
/// Wraps the dxm it is given at construction, the same type WeaponStateEngine takes as its
/// visibility state.
/// </summary>
internal sealed class auv
{
    readonly dxm _visibilityState;

    public auv(dxm visibilityState)
    {
        _visibilityState = visibilityState;
    }
}
