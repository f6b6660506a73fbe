using Svelto.ECS;

/// <summary>
/// A ghost (cloaking) module, whose cloak times the weapon stats engine sets. Built in the group
/// of its machine's id, as a part.
/// </summary>
internal sealed class GhostModuleEntityDescriptor : GenericEntityDescriptor<GhostModuleView>
{
}
