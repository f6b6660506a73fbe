internal sealed class xq
{
    readonly kv _weaponState;

    public xq(kv weaponState)
    {
        _weaponState = weaponState;
    }
}
