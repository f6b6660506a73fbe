/// <summary>
/// Holds the presentation last applied to the world.
/// </summary>
internal sealed class WorldModel
{
    object _presentation;
    object _target;

    public void SetPresentation(object presentation, object target)
    {
        _presentation = presentation;
        _target = target;
    }
}
