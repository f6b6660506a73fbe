using Svelto.ECS;

/// <summary>
/// Put on a machine's camera object: the root builds the spotter from MachineSpotterEntityDescriptor,
/// with the camera object's implementors, under the object's instance id.
/// </summary>
internal sealed class MachineSpotterEntityDescriptorHolder : GenericEntityDescriptorHolder<MachineSpotterEntityDescriptor>
{
}
