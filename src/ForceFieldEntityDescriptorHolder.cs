using Svelto.ECS;

/// <summary>
/// Put on a force field's object: the root builds it from ForceFieldEntityDescriptor, with the
/// object's implementors, under the object's instance id.
/// </summary>
internal sealed class ForceFieldEntityDescriptorHolder : GenericEntityDescriptorHolder<ForceFieldEntityDescriptor>
{
}
