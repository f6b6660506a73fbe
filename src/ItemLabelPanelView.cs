using Svelto.ECS;

/// <summary>
/// The panel the item label is shown on.
/// </summary>
internal sealed class ItemLabelPanelView : EntityView
{
    public IVisibilityState panelComponent;
}
