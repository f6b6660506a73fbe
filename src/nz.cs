/// <summary>
/// Keeps a parent object and a ko screen, both given to its constructor.
/// </summary>
internal sealed class nz
{
    readonly object _parent;
    readonly ko _screen;

    public nz(object parent, ko screen)
    {
        _parent = parent;
        _screen = screen;
    }
}
