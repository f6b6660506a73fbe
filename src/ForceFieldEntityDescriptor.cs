using Svelto.ECS;

/// <summary>
/// A force field, the screen that the target selection engine follows: the colliders entering and
/// leaving it and the target it holds.
/// </summary>
internal sealed class ForceFieldEntityDescriptor : GenericEntityDescriptor<ScreenEntityView>
{
}
