using Svelto.ECS;

/// <summary>
/// Put on a radar's object: the root builds the radar from RadarEntityDescriptor, with the object's
/// implementors, under the object's instance id.
/// </summary>
internal sealed class RadarEntityDescriptorHolder : GenericEntityDescriptorHolder<RadarEntityDescriptor>
{
}
