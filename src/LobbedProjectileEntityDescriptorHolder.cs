using Svelto.ECS;

/// <summary>
/// Put on a lobbed projectile's object: the root builds it from LobbedProjectileEntityDescriptor,
/// with the object's implementors, under the object's instance id.
/// </summary>
internal sealed class LobbedProjectileEntityDescriptorHolder : GenericEntityDescriptorHolder<LobbedProjectileEntityDescriptor>
{
}
