using Svelto.ECS;

/// <summary>
/// The item label on its panel: the panel's visibility, the label's animation, title and counter.
/// </summary>
internal sealed class ItemLabelEntityDescriptor : GenericEntityDescriptor<ItemLabelPanelView, ItemLabelView>
{
}
