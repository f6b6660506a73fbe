using Svelto.ECS;

/// <summary>
/// A button: whether it was pressed, and the object it shows.
/// </summary>
internal sealed class ButtonEntityView : EntityView
{
    public IButtonPressState component;
    public ViewComponent2 button;
}
