/// <summary>
/// The layer that hit and impact messages are sent on. Each refresh (a new battle joined) moves to
/// the next layer, so messages of an earlier battle stay apart.
/// </summary>
internal class LayerProvider
{
    int _layer;

    public int GetLayer()
    {
        return _layer;
    }

    protected void AdvanceLayer()
    {
        _layer++;
    }
}
