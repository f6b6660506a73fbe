using Svelto.ECS;

/// <summary>
/// The entity of a match category's widget, which the timer engine colors from the current maps.
/// </summary>
internal sealed class MatchCategoryEntityDescriptor : GenericEntityDescriptor<CategoryEntityView>
{
}
