using Svelto.ECS;

/// <summary>
/// Put on a match category's widget: the root builds it from MatchCategoryEntityDescriptor, with
/// the widget's implementors, under the object's instance id.
/// </summary>
internal sealed class MatchCategoryEntityDescriptorHolder : GenericEntityDescriptorHolder<MatchCategoryEntityDescriptor>
{
}
