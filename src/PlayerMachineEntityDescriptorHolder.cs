using Svelto.ECS;

/// <summary>
/// Put on a machine's root object: the root builds the machine from PlayerMachineEntityDescriptor,
/// with the machine object's implementors, under the object's instance id.
/// </summary>
internal sealed class PlayerMachineEntityDescriptorHolder : GenericEntityDescriptorHolder<PlayerMachineEntityDescriptor>
{
}
