/// <summary>
/// The startup runner, started once every controller is built.
/// </summary>
internal sealed class ckr
{
    public void acxu()
    {
    }
}
